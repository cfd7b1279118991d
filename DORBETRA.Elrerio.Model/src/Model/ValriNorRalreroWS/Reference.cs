namespace Model.ValriNorRalreroWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PyxoomITXSoapClient : System.ServiceModel.ClientBase<PyxoomITXSoap>, PyxoomITXSoap {
        
        public PyxoomITXSoapClient() {
        }
        
        public PyxoomITXSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PyxoomITXSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PyxoomITXSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PyxoomITXSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Model.ValriNorRalreroWS.FinishEvaluationResult FinishEvaluation(string identifier, int personProcessId) {
            return base.Channel.FinishEvaluation(identifier, personProcessId);
        }
    }
    
    public class FinishEvaluationResult {
        
        private int statusField;
        
        private string errorMessageField;

        private string propiedadesPersonalizadasField;

        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public string propiedadesPersonalizadas {
            get {
                return this.propiedadesPersonalizadasField;
            }
            set {
                this.propiedadesPersonalizadasField = value;
            }
        }
    }
}
