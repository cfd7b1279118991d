using System; using System.Linq; using System.Reflection; using Xunit; using Xunit.Abstractions;
namespace Tests.Scratch {
    [Collection("SqlServer")]
    public class One {
        ITestOutputHelper o;
        public One(Tests.SqlServer.SqlServerFixture f, ITestOutputHelper o) { this.o = o; }
        [Fact] public void Run() {
            var t = new DORBETRA.Olympus.Model.BusinessLogic.SecurityBusinessComponent().BeginSession("admin", "Admin2024!", false, "YOUR_KEY_");
            o.WriteLine("rows " + t.Rows.Count + " " + t.Rows[0]["codigo_rol"]);
            int ok = 0, bad = 0;
            var asm = typeof(DORBETRA.Elrerio.GestionInteractive.Models.Entities).Assembly;
            foreach (var ty in asm.GetTypes().Where(x => x.IsClass && !x.IsAbstract && x.Name.EndsWith("Model") && x.GetConstructor(Type.EmptyTypes) != null))
            foreach (var m in ty.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly).Where(m => !m.IsSpecialName && System.Text.RegularExpressions.Regex.IsMatch(m.Name, "^(Get|get|Lista|lista|List|Country|State|City|Civil|persona|Exist)")))
            {
                var ps = m.GetParameters();
                var args = new object[ps.Length]; bool skip = false; DORBETRA.Elrerio.GestionInteractive.Models.Entities ctx = null;
                for (int i = 0; i < ps.Length; i++) { var p = ps[i].ParameterType;
                    if (p == typeof(int) || p == typeof(int?)) args[i] = 1; else if (p == typeof(long)) args[i] = 1L; else if (p == typeof(bool)) args[i] = false; else if (p == typeof(string)) args[i] = "es-MX";
                    else if (p == typeof(DORBETRA.Elrerio.GestionInteractive.Models.Entities)) args[i] = ctx = new DORBETRA.Elrerio.GestionInteractive.Models.Entities(); else skip = true; }
                if (skip) continue;
                try { var r = m.Invoke(m.IsStatic ? null : Activator.CreateInstance(ty), args); if (r is System.Collections.IEnumerable e && !(r is string)) foreach (var x in e) { } ok++; }
                catch (Exception e) { var ie = e; while (ie.InnerException != null) ie = ie.InnerException; bad++; o.WriteLine($"FAIL {ty.Name}.{m.Name}: {ie.GetType().Name}: {ie.Message.Split('\n')[0]}"); }
                finally { ctx?.Dispose(); }
            }
            o.WriteLine($"ok {ok} bad {bad}");
            Assert.True(false);
        }
    }
}
