using Aladdin.HASP;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Xml.Serialization;

namespace HLAPI2
{
	/// <summary>
	/// Administrador de Licencia Hardware
	/// </summary>
	public partial class HaspManager
	{
		/// <summary>
		/// Mensaje por default
		/// </summary>
		public static string MESSAGE = "StatusOk";

		/// <summary>
		/// Sesión del sistema
		/// </summary>
		static Hasp Globalhasp = new Hasp(HaspFeature.Default);

		/// <summary>
		/// Número de variables de configuración de la llave HASP
		/// </summary>
		const byte VARS = 9;

		/// <summary>
		/// Objeto sincronizador
		/// </summary>
		static object sync = new object();

		/// <summary>
		/// Verifica si la llave de seguridad está activada.
		/// </summary>
		/// <returns></returns>
		public static bool HasFeature()
		{
			// Modulo.Default is byte 0, so this looks for feature id "0" on the key.
			return HasFeature(Modulo.Default);
		}

		/// <summary>
		/// Verifica si la llave de seguridad está activada.
		/// </summary>
		/// <returns></returns>
		public static string Status()
		{
			// Holds "StatusOk" until a login fails. It then keeps the upper-cased text of the last
			// failed status, even after later logins succeed.
			return MESSAGE;
		}

		/// <summary>
		/// Verifica si la llave de seguridad está activada y tiene el modulo especificado
		/// </summary>
		/// <param name="modulo"></param>
		/// <returns></returns>
		public static bool HasFeature(Modulo modulo)
		{
			// The lock serializes use of the single static session, which every login replaces.
			lock (sync)
			{
				if (!Inicia_Sesion())
					return false;

				hasp_info hasp_info = GetInfo();

				// Feature ids come from the key as decimal text, so the module is compared by its
				// byte value. For example, Competencias becomes "2".
				Func<hasp_infoHasp, bool> selector = (i) =>
				{
					var id = ((byte)modulo).ToString();
					return i.feature.Any(f => f.id == id);
				};

				bool result = hasp_info.Items.Any(selector);

				// The session is closed before the result is returned, so each check is a full
				// login, read and logout.
				Globalhasp.Logout();

				return result;
			}
		}

		/// <summary>
		/// Verifica si la llave de seguridad está activada y tiene un modulo del especificado
		/// </summary>
		/// <param name="modulo"></param>
		/// <returns></returns>
		public static bool HasFeatureFor(Modulo modulo)
		{
			lock (sync)
			{
				if (!Inicia_Sesion())
					return false;

				hasp_info hasp_info = GetInfo();

				Func<hasp_infoHasp, bool> selector = (i) =>
				{
					var id = ((byte)modulo).ToString();
					return i.feature.Any(f => f.id == id);
				};

				bool result = hasp_info.Items.Any(selector);

				Globalhasp.Logout();

				return result;
			}
		}

		/// <summary>
		/// Desencripta una cadena
		/// </summary>
		/// <param name="sdata">Cadena a desencriptar</param>
		/// <returns></returns>
		public static string Decrypt(string sdata)
		{
			// Not under the lock, unlike the methods that read features or values.
			if (!Inicia_Sesion())
				return null;

			byte[] data = Convert.FromBase64String(sdata);

			// Decrypts in place. The buffer is trimmed before the status is known, and only the
			// status decides whether null is returned.
			HaspStatus status = Globalhasp.Decrypt(data);
			data = Prepare(data);

			Logout(Globalhasp);

			if (HaspStatus.StatusOk != status)
			{
				return null; ;
			}

			// Encoding.Default is the machine's ANSI code page, so text must be decrypted on a
			// machine with the same code page used to encrypt it.
			string result = Encoding.Default.GetString(data);

			return result;
		}

		/// <summary>
		/// Limpia y prepara la información binaria resultante de una desencriación
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		static byte[] Prepare(byte[] data)
		{
			// Only 16-byte buffers are trimmed. Encrypt pads short input with zeros to 16 bytes,
			// so trimming at the first zero recovers the text. Longer buffers are returned whole.
			if (data.Length == 16)
			{
				int count = 0;

				// count ends at the index of the first zero byte, or at 16 if there is none. For
				// example, "abc" padded to 16 bytes gives 3.
				for (int i = 0; i < data.Length; i++, count++)
				{
					if (data[i] == 0)
					{
						break;
					}
				}

				byte[] temp = new byte[count];

				for (int i = 0; i < temp.Length; i++)
				{
					temp[i] = data[i];
				}

				data = temp;
			}

			return data;
		}

		/// <summary>
		/// Encripta una cadena en función del usuario del sistema
		/// </summary>
		/// <param name="sdata">Cadena a encriptar</param>
		/// <returns></returns>
		public static string Encrypt(string sdata)
		{
			if (!Inicia_Sesion())
				return null;

			byte[] data = Encoding.Default.GetBytes(sdata);

			// Inputs shorter than 16 bytes are zero-padded to 16, so text that holds a zero byte
			// is cut at that byte on decryption.
			if (data.Length < 16)
			{
				byte[] temp = new byte[16];
				data.CopyTo(temp, 0);
				data = temp;
			}

			HaspStatus status = Globalhasp.Encrypt(data);

			Logout(Globalhasp);

			if (HaspStatus.StatusOk != status)
			{
				return null;
			}

			string result = Convert.ToBase64String(data);

			return result;
		}

		/// <summary>
		/// Retorna una variable entera de configuración de la llave HASP de seguridad
		/// </summary>
		/// <param name="usuario"></param>
		/// <returns></returns>
		public static int? GetValue(Usuario usuario)
		{
			lock (sync)
			{
				if (!Inicia_Sesion())
					return null;

				// Returns null on a read failure, and the indexing below then throws.
				int[] vars = ReadVars();

				Logout(Globalhasp);

				// Indexed by the byte value of the Usuario member: FA=0, SP=1, CN=2. Only indexes
				// 0 to 8 are valid.
				return vars[(byte)usuario];
			}
		}

		/// <summary>
		/// Obtiene la lista de modulos que soporta la llave HASP
		/// </summary>
		public static List<Modulo> GetModules()
		{
			lock (sync)
			{
				if (!Inicia_Sesion())
					return new List<Modulo>();

				hasp_info hasp_info = GetInfo();

				List<Modulo> modules = new List<Modulo>();

				byte result;

				// Non-numeric ids, ids above 255 and ids with no matching Modulo member are
				// skipped. Duplicates across several keys are kept.
				foreach (var i in hasp_info.Items)
				{
					foreach (var f in i.feature)
					{
						if (byte.TryParse(f.id, out result))
						{
							if (Enum.IsDefined(typeof(Modulo), result))
								modules.Add((Modulo)Enum.ToObject(typeof(Modulo), result));
						}				
					}
				}

				Globalhasp.Logout();

				return modules;
			}
		}

		/// <summary>
		/// Verifica si existe un item en la cache especificado
		/// </summary>
		/// <param name="name">Nombre del item</param>
		/// <returns></returns>
		public static bool HasCacheItem(string name)
		{
			return HttpRuntime.Cache[name] != null;
		}

		/// <summary>
		/// Obtiene un objeto de la cache especificado
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name">Nombre del item</param>
		/// <returns></returns>
		public static T GetCacheItem<T>(string name)
		{
			lock (sync)
			{
				if (!Inicia_Sesion())
					return default(T);

				// A missing entry gives a null buffer, which reaches Decrypt.
				byte[] buffer = (byte[])HttpRuntime.Cache[name];

				HaspStatus status = Globalhasp.Decrypt(buffer);

				if (HaspStatus.StatusOk != status)
				{
					return default(T);
				}

				// Serialized objects are usually longer than 16 bytes, so Prepare normally leaves
				// them whole. A 16-byte payload would be cut at its first zero.
				buffer = Prepare(buffer);

				MemoryStream stream = new MemoryStream(buffer);

				stream.Seek(0, SeekOrigin.Begin);

				IFormatter formatter = new BinaryFormatter();

				T result = (T)formatter.Deserialize(stream);

				stream.Dispose();

				Logout(Globalhasp);

				return result;
			}
		}

		/// <summary>
		/// Asigna un objeto a la cache del sistema
		/// </summary>
		/// <param name="name">Nombre del item</param>
		/// <param name="obj">Objeto a asignar</param>
		/// <param name="date">Fecha de caducidad</param>
		public static void SetCacheItem(string name, object obj, DateTime date)
		{
			SetCacheItem(name, obj, date, TimeSpan.Zero);
		}

		/// <summary>
		/// Asigna un objeto a la cache del sistema
		/// </summary>
		/// <param name="name">Nombre del item</param>
		/// <param name="obj">Objeto a asignar</param>
		/// <param name="time">Tiempo de caducidad</param>
		public static void SetCacheItem(string name, object obj, TimeSpan time)
		{
			SetCacheItem(name, obj, Cache.NoAbsoluteExpiration, time);
		}

		#region Internal Members

		/// <summary>
		/// Obtiene la información del dispositivo hardware y su configuración
		/// </summary>
		/// <returns></returns>
		private static hasp_info GetInfo()
		{
			// An empty scope asks the key runtime for every key it can see. The format limits the
			// reply to the key id, the key type and the feature ids, to match the hasp_info
			// classes.
			const string scopeXml = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><haspscope/>";
			const string formatXml =
			"<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
			"<haspformat root=\"hasp_info\">" +
			"    <hasp>" +
			"        <attribute name=\"id\" />" +
			"        <attribute name=\"type\" />" +
			"        <feature>" +
			"            <attribute name=\"id\" />" +
			"        </feature>" +
			"    </hasp>" +
			"</haspformat>";

			string vendorCode = GetVendorCode();
			string infoXml = null;

			// Returns null on failure, and callers index Items without checking it.
			HaspStatus status = Hasp.GetInfo(scopeXml, formatXml, vendorCode, ref infoXml);

			if (HaspStatus.StatusOk != status)
			{
				Console.WriteLine("Error Info: {0}", status);
				return null;
			}

			var ser = new XmlSerializer(typeof(hasp_info));
			var rdr = new StringReader(infoXml);

			var hasp = (hasp_info)ser.Deserialize(rdr);

			rdr.Close();

			return hasp;
		}

		/// <summary>
		/// Finaliza la sesión del rol especificado
		/// </summary>
		/// <param name="hasp"></param>
		static void Logout(Hasp hasp)
		{
			HaspStatus status = hasp.Logout();

			if (HaspStatus.StatusOk != status)
			{

			}
		}

		/// <summary>
		/// Obtiene el código para accesar a las funciones de la llave
		/// </summary>
		/// <returns></returns>
		private static string GetVendorCode()
		{
			string key = "VENDOR_CODE_PLACEHOLDER";

			return key;
		}

		/// <summary>
		/// Obtiene el número de registros de la llave hasplm
		/// </summary>
		/// <returns></returns>
		static byte GetSize()
		{
			// Byte 0 of the read/write file holds the number of 6-byte MAC records that follow.
			HaspFile file = Globalhasp.GetFile(HaspFileId.ReadWrite);

			int size = 1;
			byte[] buffer = new byte[size];
			file.FilePos = 0;
			HaspStatus status = file.Read(buffer, 0, buffer.Length);

			if (HaspStatus.StatusOk != status)
			{

			}

			return buffer[0];
		}

		/// <summary>
		/// Lee el contenido del archivo MAC dentro de la llave HASP
		/// </summary>
		/// <returns></returns>
		static byte[] Read(byte size)
		{
			HaspFile file = Globalhasp.GetFile(HaspFileId.ReadWrite);

			// For example, a size of 2 reads 13 bytes, which are the count byte and two MACs. The
			// count byte is then dropped.
			byte[] buffer = new byte[size * 6 + 1];
			file.FilePos = 0;
			HaspStatus status = file.Read(buffer, 0, buffer.Length);

			if (HaspStatus.StatusOk != status)
			{
				return null;
			}

			byte[] bin = new byte[size * 6];

			// Shifts the data left by one byte, so record i starts at i*6 in bin.
			for (int i = 0; i < buffer.Length - 1; i++)
			{
				bin[i] = buffer[i + 1];
			}

			return bin;
		}

		/// <summary>
		/// Valida que la llave HASP cuente con una de las direcciones MAC de la máquina
		/// </summary>
		/// <returns></returns>
		static bool ValidateMAC()
		{
			//Obtenemos el tamaño del archivo MAC de la HASP
			byte size = GetSize();

			// A key with no stored MACs never validates.
			if (size == 0)
				return false;

			//Obtenemos el contenido del archivo MAC de la HASP
			byte[] readM = Read(size);

			//Se obtienen si existen todas las interfaces de red inalambricas o por cable
			var nics = NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
					n.NetworkInterfaceType == NetworkInterfaceType.Ethernet).ToArray();

			// The flag is reset for each card, so only the last listed card decides the result.
			bool validate = false;

			//Se recorren las interfaces disponibles y se valida si tiene en su memoria 
			//la MAC de la tarjeta activa
			foreach (NetworkInterface n in nics)
			{
				validate = false;

				// Checks each stored MAC against this card.
				for (int i = 0; i < size; i++)
				{
					if (readM == null)
						readM = Read(size);

					if (AreEquals(readM, i, n.GetPhysicalAddress().GetAddressBytes()))
					{
						// Zeroes the matched record so that it is not matched again.
						Clean(readM, i);
						validate = true;
						break;
					}
				}
			}

			return validate;
		}

		/// <summary>
		/// Verifica si todos los 6 bytes de la dirección MAC dentro de la HASP
		/// coincide con la direccción MAC de la tarjeta de red
		/// </summary>
		/// <param name="m"></param>
		/// <param name="a"></param>
		/// <returns></returns>
		static bool AreEquals(byte[] m, int p, byte[] a)
		{
			for (int j = 0; j < 6; j++)
			{
				// Assumes a 6-byte physical address. Shorter addresses would go out of range.
				if (m[p * 6 + j] != a[j])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Limpia el contenido del arreglo de la MAC especificado
		/// </summary>
		/// <param name="m"></param>
		/// <param name="p"></param>
		static void Clean(byte[] m, int p)
		{
			for (int i = 0; i < 6; i++)
			{
				m[p * 6 + i] = 0;
			}
		}

		/// <summary>
		/// Lee los archivos de configuración de la llave HASP
		/// </summary>
		/// <returns></returns>
		private static int[] ReadVars()
		{
			HaspFile file = Globalhasp.GetFile(HaspFileId.ReadWrite);

			// Nine 16-bit little-endian values read from offset 25.
			byte[] buffer = new byte[9 * 2]; //byte x 9
			file.FilePos = 25; //Posición inicial del contador 16 + 9
			HaspStatus status = file.Read(buffer, 0, buffer.Length);

			if (HaspStatus.StatusOk != status)
			{
				return null;
			}

			//El último número a mostrar como entero
			string total = string.Empty;
			//Número leido como entero
			string a = string.Empty;
			//Número leido del arreglo de bytes como entero
			int n = 0;

			//Variables de configuración de la aplicación
			int[] vars = new int[VARS];

			// Values 0 to 6 are stored as they are. Values 7 and 8 are joined as hexadecimal into
			// vars[7], with index 8 as the high part. For example, 7=0x1234 and 8=0x0001 give
			// 0x11234. vars[8] stays 0.
			for (int i = 0; i < vars.Length; i++)
			{
				//Convertir de bytes a entero
				n = BitConverter.ToInt16(buffer, i * 2);

				// n comes from a signed Int16, so a value at or above 0x8000 turns negative and
				// prints as eight hex digits.
				if (i >= 7)
				{
					//Se obtiene la porción del número como String
					a = n.ToString("X");
					//Se concatena al resto del número seleccionado
					a += total;
					//Se actualiza el número a mostrar
					total = (a == "0" ? "" : a);
					//Se limpia la variable
					a = string.Empty;
				}
				else
				{
					vars[i] = n;
				}
			}

			//Se establecen los decimales del 
			//número especificado restante
			vars[7] = int.Parse(total == string.Empty ? "0" : total,
				System.Globalization.NumberStyles.HexNumber);

			return vars;
		}

		/// <summary>
		/// Asigna un objeto a la cache del sistema
		/// </summary>
		/// <param name="name">Nombre del item</param>
		/// <param name="obj">Objeto a asignar</param>
		/// <param name="date">Fecha de caducidad</param>
		/// <param name="time">Tiempo de caducidad</param>
		private static void SetCacheItem(string name, object obj, DateTime date, TimeSpan time)
		{
			lock (sync)
			{
				// Any old entry is removed first, so a failed login or encryption leaves no entry
				// at all.
				if (HasCacheItem(name))
					HttpRuntime.Cache.Remove(name);

				if (!Inicia_Sesion())
					return;

				MemoryStream stream = new MemoryStream();

				IFormatter formatter = new BinaryFormatter();

				formatter.Serialize(stream, obj);

				stream.Seek(0, SeekOrigin.Begin);

				// GetBuffer returns the whole internal buffer, which can include unused zero bytes
				// after the serialized data.
				byte[] buffer = stream.GetBuffer();

				HaspStatus status = Globalhasp.Encrypt(buffer);

				if (HaspStatus.StatusOk != status)
				{
					return;
				}

				Logout(Globalhasp);

				// Call with either an absolute expiry or a sliding window, not both. The public
				// overloads pass NoAbsoluteExpiration or Zero for the other parameter.
				HttpRuntime.Cache.Insert(name, buffer, null, date, time);
			}
		}

		/// <summary>
		/// Inicia la sesión de la llave HASP
		/// </summary>
		/// <returns></returns>
		public static bool Inicia_Sesion()
		{
			// Each login replaces the shared Hasp instance, and the key is only accepted together
			// with a matching network card.
			HaspFeature feature = HaspFeature.FromFeature(999);

			string vendorCode = GetVendorCode();

			Globalhasp = new Hasp(feature);

			HaspStatus status = Globalhasp.Login(vendorCode);

			if (status != HaspStatus.StatusOk)
			{
				Console.WriteLine("Error: {0}", status);
				// Stored for Status(). A failed MAC check does not change it.
				MESSAGE = status.ToString().ToUpper();
				return false;
			}

			// Runs inside the open session, because it reads the key's read/write file.
			bool valid = ValidateMAC();
			if (!valid)
			{
				// Logs out so that a rejected machine keeps no open session.
				Cierra_Sesion();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Cierra la sesión de la llave HASP
		/// </summary>
		/// <returns></returns>
		public static void Cierra_Sesion()
		{
			HaspStatus status = Globalhasp.Logout();

			if (status != HaspStatus.StatusOk)
			{

			}
		}

		/// <summary>
		/// Función de encriptación y desencriptación
		/// </summary>
		/// <param name="sdata"></param>
		/// <returns></returns>
		public static string Desencriptar2(string sdata)
		{
			// Uses the current session without logging in first. Only after a failed decrypt does
			// it log in and try once more, on the buffer that may already have been changed.
			byte[] data = Convert.FromBase64String(sdata);
			HaspStatus status = Globalhasp.Decrypt(data);
			data = Prepare(data);

			if (HaspStatus.StatusOk != status)
			{
				Inicia_Sesion();
				status = Globalhasp.Decrypt(data);
				data = Prepare(data);

				string result;

				if (HaspStatus.StatusOk != status)
					result = status.ToString();
				else
					return Encoding.Default.GetString(data);

				Cierra_Sesion();

				return result;
			}

			return Encoding.Default.GetString(data);
		}

		/// <summary>
		/// Función de encriptación y desencriptación
		/// </summary>
		/// <param name="sdata"></param>
		/// <returns></returns>
		public static string Encriptar2(string sdata)
		{
			byte[] data = Encoding.Default.GetBytes(sdata);

			if (data.Length < 16)
			{
				byte[] temp = new byte[16];
				data.CopyTo(temp, 0);
				data = temp;
			}

			// Needs an open session from an earlier Inicia_Sesion. It does not log in or out.
			HaspStatus status = Globalhasp.Encrypt(data);

			return (HaspStatus.StatusOk != status) ? null : Convert.ToBase64String(data);
		}

		/// <summary>
		/// Obtiene una lista con los módulos para la versión de la VistaRH
		/// </summary>
		/// <returns></returns>
		public static Dictionary<string, string> GetCurrentModules()
		{
			var modulos = GetModules();

			var values = new Dictionary<string, string>();

			foreach (var modulo in modulos.ToArray())
			{
				// Keeps one entry per module name. The key is the byte value as text, so it
				// matches the feature id.
				if (!values.Values.Contains(modulo.ToString()))
				{
					values.Add(((byte)modulo).ToString(), modulo.ToString());
				}
			}

			return values;
		}

		#endregion
	}

}
