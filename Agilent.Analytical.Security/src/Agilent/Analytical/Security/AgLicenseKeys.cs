/*
 * A serializable list of AgLicenseKey; the ILogicalThreadAffinative marker lets it travel with the
 * logical call context across remoting calls.
 */
namespace Agilent.Analytical.Security
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Remoting.Messaging;
    using System.Reflection;

    [Serializable]
    [DefaultMember("Item")]
    public class AgLicenseKeys : List<AgLicenseKey>, ILogicalThreadAffinative
    {
    }
}
