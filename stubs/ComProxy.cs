// Stand-in for COM's QueryInterface, which Mono lacks: it lets the add-in cast a stand-in Office
// object to the add-in's own Office interface and passes each call, by member name, to that object.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Stubs
{
    public class ComProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly object target;

        private ComProxy(object target) : base(typeof(MarshalByRefObject)) { this.target = target; }

        public static object Wrap(object target) => new ComProxy(target).GetTransparentProxy();

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o) => true;

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            // Over COM an enum arrives as its number.
            object[] args = call.Args.Select(a => a is Enum ? Convert.ToInt32(a) : a).ToArray();
            try
            {
                object result = target.GetType().InvokeMember(call.MethodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.OptionalParamBinding, null, target, args);
                Type declared = ((MethodInfo)call.MethodBase).ReturnType;
                if (result != null && declared.IsInterface && !declared.IsInstanceOfType(result))
                {
                    result = Wrap(result);
                }
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
