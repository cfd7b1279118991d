namespace Model.Publicidad1WS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PublicidadSoapClient : System.ServiceModel.ClientBase<PublicidadSoap>, PublicidadSoap {
        
        public PublicidadSoapClient() {
        }
        
        public PublicidadSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PublicidadSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublicidadSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublicidadSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void SendClick(string company, string email, string name, int age) {
            base.Channel.SendClick(company, email, name, age);
        }
        
        public string GetImage(bool bit_vertical) {
            return base.Channel.GetImage(bit_vertical);
        }
        
        public string GetDestination(bool bit_vertical) {
            return base.Channel.GetDestination(bit_vertical);
        }
        
        public string GetVideos() {
            return base.Channel.GetVideos();
        }
    }
}
