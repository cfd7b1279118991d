using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
namespace HLAPI2
{
	/// <summary>
	/// Mark a WCF operation with this attribute so that the module is checked on the server before
	/// the operation runs.
	/// </summary>
	public class ModuleValiate : System.Attribute, IOperationBehavior
	{
		private Modulo modulo;

		/// <summary>
		/// Construye una nueva instancia de tipo ModuleValiate
		/// </summary>
		public ModuleValiate()
		{
			// With no argument the operation requires feature "0" on the key.
			this.modulo = Modulo.Default;
		}

		/// <summary>
		/// Construye una nueva instancia de tipo ModuleValiate
		/// </summary>
		public ModuleValiate(Modulo modulo)
		{
			this.modulo = modulo;
		}

		public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
		{
		}

		/// <summary>
		/// Sustituye el invocador de la operación para verificar que la
		/// llave HASP tenga habilitado el módulo especificado antes de
		/// ejecutar la operación.
		/// </summary>
		/// <param name="operationDescription"></param>
		/// <param name="dispatchOperation"></param>
		public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
		{
			// Wraps whichever invoker is set at this point. Behaviors applied later can replace or
			// wrap it again.
			dispatchOperation.Invoker = new ModuleValidation(dispatchOperation.Invoker, modulo);
		}

		public void Validate(OperationDescription operationDescription)
		{
		}
	}
}
