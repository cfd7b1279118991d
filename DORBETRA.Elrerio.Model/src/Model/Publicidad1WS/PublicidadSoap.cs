namespace Model.Publicidad1WS {
    /// <summary>
    /// Contract of the advertising web service (SOAP): banner image, its destination, videos and
    /// click registration; its address comes from the client endpoint "PublicidadSoap" in the
    /// settings.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="Publicidad1WS.PublicidadSoap")]
    public interface PublicidadSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendClick", ReplyAction="*")]
        void SendClick(string company, string email, string name, int age);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetImage", ReplyAction="*")]
        string GetImage(bool bit_vertical);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDestination", ReplyAction="*")]
        string GetDestination(bool bit_vertical);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVideos", ReplyAction="*")]
        string GetVideos();
    }
}
