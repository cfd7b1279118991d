using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Tests.Presenters
{
    // The page of a presenter's test: a proxy of the view interface whose properties keep what is set (the type's default
    // until then), whose methods keep their argument under their name (On: what the page also does then), and whose
    // events the test raises by name.
    public class ViewProxy<T> : RealProxy where T : class
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public readonly Dictionary<string, Action<object>> On = new Dictionary<string, Action<object>>();

        public ViewProxy() : base(typeof(T)) { }

        public T View { get { return (T)GetTransparentProxy(); } }

        public object this[string name]
        {
            get { object value; return Values.TryGetValue(name, out value) ? value : null; }
            set { Values[name] = value; }
        }

        public void Raise(string name) { ((Delegate)Values[name]).DynamicInvoke(); }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            string name = method.Name.Substring(method.IsSpecialName ? 4 : 0);
            object result = null;
            if (method.Name.StartsWith("add_"))
                Values[name] = Delegate.Combine((Delegate)this[name], (Delegate)call.Args[0]);
            else if (method.Name.StartsWith("get_"))
                result = this[name];
            else
            {
                Values[name] = call.ArgCount == 1 ? call.Args[0] : call.Args;
                Action<object> on;
                if (On.TryGetValue(name, out on)) on(Values[name]);
            }
            if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                result = Activator.CreateInstance(method.ReturnType);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
