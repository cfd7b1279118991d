namespace Model.ValriNorRalreroWS {
    /// <summary>
    /// Contract of the ITX web service (SOAP) that is told when a person's evaluation ends; its
    /// address comes from the client endpoint "ValriNorRalreroWS.PyxoomITXSoap" in the settings.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="ValriNorRalreroWS.PyxoomITXSoap")]
    public interface PyxoomITXSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FinishEvaluation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        FinishEvaluationResult FinishEvaluation(string identifier, int personProcessId);
    }
}
