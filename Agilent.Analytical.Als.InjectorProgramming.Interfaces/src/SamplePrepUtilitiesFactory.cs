/*
 * Creates the sample-prep driver utilities and editor by looking up types from fixed
 * assembly-qualified names at run time, rather than by compile-time reference. Each type is
 * resolved with Type.GetType and instantiated through its parameterless constructor via
 * Assembly.CreateInstance.
 */
using System;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public static class SamplePrepUtilitiesFactory
    {
        public static ISamplePrepDriverUtilities Create()
        {
            // Create driver utilities from aqn.
            const string driverUtilitiesAqn = "Agilent.Analytical.Als.InjectorProgramming.SamplePrepDriverUtilities," +
                                              "EvbeRia";
            var t = Type.GetType(driverUtilitiesAqn);
            // Type.GetType returns null when the type cannot be found, and that null is passed on
            // to the caller.
            if (t == null)
                return null;

            // Exceptions from CreateInstance are not caught here and reach the caller, unlike in
            // UserControlFromAqn. A created object that does not implement the interface becomes
            // null.
            var o = t.Assembly.CreateInstance(t.FullName);
            return o as ISamplePrepDriverUtilities;
        }

        public static UserControl CreateEditor()
        {
            return UserControlFromAqn("Agilent.Analytical.Als.InjectorProgramming.SamplerProgram, " +
                                      "EvbeRia");
        }

        private static UserControl UserControlFromAqn(string aqn)
        {
            if (String.IsNullOrEmpty(aqn))
                return null;

            var t = Type.GetType(aqn);
            if (t == null)
                return null;

            // Any creation failure is turned into null, so the caller must check for null;
            // RCPretreatmentShellBase then throws InvalidOperationException.
            try
            {
                var o = t.Assembly.CreateInstance(t.FullName);
                var uc = o as UserControl;
                return uc;
            }
            catch
            {
                return null;
            }
        }
    }
}
