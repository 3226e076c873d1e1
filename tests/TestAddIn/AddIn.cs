using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace TestAddIn
{
    /// <summary> A test add-in: records the calls that the host makes on it. </summary>
    public class AddIn : ApplicationEntryPoint
    {
        public List<string> Calls { get; } = new List<string>();

        protected override void InitializeDataBindings()
        {
            Calls.Add("InitializeDataBindings");
        }

        protected override void FinishInitialization()
        {
            Calls.Add("FinishInitialization:" + (Application != null));
        }

        protected override void OnShutdown()
        {
            Calls.Add("OnShutdown");
        }
    }
}
