/*
 * Lets a service operation be gated on a HaspModule. The ModuleValiate attribute, acting as an
 * operation behavior, wraps the operation's dispatch invoker in ModuleValidation. Before each
 * synchronous call, ModuleValidation checks HaspManager.HasFeature for that module and throws a
 * FaultException if it returns false. All other invoker members forward straight to the wrapped
 * invoker.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;

namespace DORBETRA.Elrerio.HaspAPI
{
    public class ModuleValiate: System.Attribute, IOperationBehavior
    {
        HaspModule module;

        public ModuleValiate()
        {
            // Without an argument, the gate checks HaspModule.Default.
            this.module = HaspModule.Default;
        }

        public ModuleValiate(HaspModule module)
        {
            this.module = module;
        }

        #region IOperationBehavior Members

        public void AddBindingParameters(OperationDescription operationDescription, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
            
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
            
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Only the server side is changed; the client, binding and validation hooks do
            // nothing. The previous invoker is kept inside the wrapper so the real operation still
            // runs after the check.
            dispatchOperation.Invoker = new ModuleValidation(dispatchOperation.Invoker, module);
        }

        public void Validate(OperationDescription operationDescription)
        {
            
        }

        #endregion
    }

    public class ModuleValidation : IOperationInvoker
    {
        IOperationInvoker innerOperationInvoker;
        HaspModule module;

        public ModuleValidation(IOperationInvoker innerOperationInvoker, HaspModule module)
        {
            this.innerOperationInvoker = innerOperationInvoker;
            this.module = module;
        }
        public object[] AllocateInputs()
        {
            return innerOperationInvoker.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            // When the check fails, the inner invoker is never reached, so the operation body does
            // not run.
            if (!HaspManager.HasFeature(module)) throw new FaultException("NOT VALID");

            return innerOperationInvoker.Invoke(instance, inputs, out outputs);
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            // The asynchronous begin and end calls forward directly to the inner invoker without
            // calling HasFeature.
            return innerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return innerOperationInvoker.InvokeEnd(instance, out outputs, result);
        }

        public bool IsSynchronous
        {
            get { return innerOperationInvoker.IsSynchronous; }
        }
    }
}
