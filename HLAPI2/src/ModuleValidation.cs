using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
namespace HLAPI2
{
	/// <summary>
	/// Wraps an operation's invoker so that each synchronous call first checks the hardware key for
	/// the module given at construction.
	/// </summary>
	public class ModuleValidation : IOperationInvoker
	{
		private IOperationInvoker innerOperationInvoker;
		private Modulo modulo;

		/// <summary>
		/// Inicializa una nueva instancia de tipo ModuleValidation
		/// </summary>
		/// <param name="innerOperationInvoker"></param>
		/// <param name="modulo"></param>
		public ModuleValidation(IOperationInvoker innerOperationInvoker, Modulo modulo)
		{
			this.innerOperationInvoker = innerOperationInvoker;
			this.modulo = modulo;
		}

		/// <summary>
		/// Alojas parámetros de entrada para otro método
		/// </summary>
		/// <returns></returns>
		public object[] AllocateInputs()
		{
			return innerOperationInvoker.AllocateInputs();
		}

		/// <summary>
		/// Invoca al método correspondiente
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="inputs"></param>
		/// <param name="outputs"></param>
		/// <returns></returns>
		public object Invoke(object instance, object[] inputs, out object[] outputs)
		{
			// The check runs on every call, so each request opens and closes a key session under
			// the shared lock. A missing key, a foreign network card or an absent feature all give
			// the same fault.
			if (!HaspManager.HasFeature(modulo))
				throw new FaultException("NOT VALID");

			// Reached only when the module is licensed; outputs are assigned by the inner invoker.
			return innerOperationInvoker.Invoke(instance, inputs, out outputs);
		}

		/// <summary>
		/// Inicia la operación de forma asincrona
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="inputs"></param>
		/// <param name="callback"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
		{
			// Asynchronous begin and end pass straight through without the module check.
			return innerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
		}

		/// <summary>
		/// Detiene la operación de forma asincrona
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="outputs"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
		{
			return innerOperationInvoker.InvokeEnd(instance, out outputs, result);
		}

		/// <summary>
		/// Obtiene un valor que indica si una invocación es sincronica o asincrona
		/// </summary>
		public bool IsSynchronous
		{
			// Forwarded so that the dispatcher picks the same synchronous or asynchronous path as
			// the wrapped invoker.
			get { return innerOperationInvoker.IsSynchronous; }
		}
	}
}
