/*
 * Enforces licensing through permission objects that look for AgLicenseAttribute entries on
 * assemblies. AgClientLicensePermission keeps a product number, a level and a Comparator rule. Its
 * Demand tests the entry assembly first, then the assembly of each stack frame above its direct
 * caller. It passes if any of them carries an attribute whose Valid accepts those three values;
 * otherwise it throws SecurityException. A pass sets the shared Module1.fe flag, after which every
 * later Demand returns at once. AgClientLicenseAttribute turns declarative Product, Level and Rule
 * settings into that permission, and both permission classes round-trip through SecurityElement
 * XML tagged with their class name and version "1.0".
 */
namespace Agilent.Analytical.Security
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Security;
    using System.Security.Permissions;
    using System.Security.Principal;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Permission checked against AgLicenseAttribute keys, using the product, level and rule it
    /// holds.
    /// </summary>
    [Serializable]
    public sealed class AgClientLicensePermission : IPermission
    {

        public AgClientLicensePermission(PermissionState s)
        {

        }

        public AgClientLicensePermission()
        {
        }

        /// <summary>
        /// These three values are passed unchanged to each AgLicenseAttribute.Valid call; with Rule
        /// set to Comparator.NONE the level comparison is skipped there, so Level has no effect.
        /// </summary>
        public AgClientLicensePermission(short nProduct, short nLevel, Comparator rule)
        {
            m_nProduct = nProduct;
            m_nLevel = nLevel;
            m_nRule = rule;
        }

        public IPermission Copy()
        {
            // The copy is a separate instance holding the same three values, so changing its
            // properties later does not affect this one.
            IPermission target = new AgClientLicensePermission(m_nProduct, m_nLevel, m_nRule);
            return target;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsUnrestricted()
        {
            bool bResult = true;
            return bResult;
        }

        public short Product
        {
            get { return m_nProduct; }
            set { m_nProduct = value; }
        }
        public short Level
        {
            get { return m_nLevel; }
            set { m_nLevel = value; }
        }
        public Comparator Rule
        {
            get { return m_nRule; }
            set { m_nRule = value; }
        }

        public IPermission Intersect(IPermission target)
        {
            IPermission result;
            result = this;
 
            return result;
        }

        public IPermission Union(IPermission target)
        {
            IPermission result;

            result = this;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSubsetOf(IPermission target)
        {
            bool bResult = true;
            return bResult;
        }

        /// <summary>
        /// Returns true if the assembly has at least one AgLicenseAttribute whose Valid accepts
        /// this permission's product, level and rule for that assembly; a null assembly or one with
        /// no such attribute gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLicensedAssembly(Assembly assembly)
        {
            bool bResult;
            Attribute[] attributes;
            AgLicenseAttribute attrib;

            int hr;
            Attribute attribute;

            attrib = null;

            if (assembly == null)
                bResult = false;
            else
            {
                // GetCustomAttributes is filtered to AgLicenseAttribute, and that class is sealed,
                // so the cast below cannot fail.
                attributes = Attribute.GetCustomAttributes(assembly, typeof(AgLicenseAttribute));
                bResult = false;
                // The loop stops at the first attribute that validates; the remaining attributes
                // are not checked.
                for (hr = 0; hr < attributes.Length && !bResult; ++hr)
                {
                    attribute = attributes[hr];
                    attrib = (AgLicenseAttribute)attribute;
                    if (attrib.Valid(m_nProduct, m_nLevel, m_nRule, assembly))
                        bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Passes silently if a licensed assembly is found and throws SecurityException otherwise;
        /// the first success is remembered in Module1.fe.
        /// </summary>
        public void Demand()
        {
            object[] arg;
            int i;
            MethodBase method;
            StackTrace trace = null;
            StackFrame frame = null;

            method = null;
            // Once any Demand has succeeded, this check makes all later Demands return without
            // looking at assemblies.
            if (Module1.fe)
                return;

            // GetEntryAssembly can return null, for example under an unmanaged host;
            // IsLicensedAssembly then returns false and the stack walk below decides.
            if (IsLicensedAssembly(Assembly.GetEntryAssembly()))
            {
                Module1.fe = true;
                return;
            }

            // Skipping 2 frames drops this Demand frame and its direct caller, so the walk starts
            // at the caller's caller and moves outward.
            trace = new StackTrace(2);
            foreach (StackFrame aFrame_loopVariable in trace.GetFrames())
            {
                frame = aFrame_loopVariable;
                method = frame.GetMethod();
                // Frames with no method information are passed over rather than failing the walk.
                if ((method != null) && IsLicensedAssembly(method.Module.Assembly))
                {
                    Module1.fe = true;
                    return;
                }
            }
            // The product, level and rule fill placeholders {0}, {1} and {2} of the
            // NoValidAssembly resource text.
            arg = new Object[3];
            arg[0] = m_nProduct;
            arg[1] = m_nLevel;
            arg[2] = m_nRule;
            throw new SecurityException(string.Format(CultureInfo.InvariantCulture, RaldeDex.Properties.Resources.NoValidAssembly, arg));
        }

        /// <summary>
        /// Writes class, version, Product, Level and Comparator attributes; numbers use the
        /// invariant culture so FromXml parses them the same way on any machine.
        /// </summary>
        public SecurityElement ToXml()
        {
            SecurityElement esd = null;
            String name = null;

            esd = new SecurityElement("IPermission");
            name = typeof(AgClientLicensePermission).AssemblyQualifiedName;
            esd.AddAttribute("class", name);
            esd.AddAttribute("version", "1.0");

            esd.AddAttribute("Product", Product.ToString(CultureInfo.InvariantCulture));
            esd.AddAttribute("Level", Level.ToString(CultureInfo.InvariantCulture));
            // The enum is written as text that Enum.Parse in FromXml reads back into the same
            // Comparator value.
            esd.AddAttribute("Comparator", Rule.ToString(CultureInfo.InvariantCulture));

            return esd;
        }

        /// <summary>
        /// Restores product, level and rule from XML produced by ToXml; a null element throws
        /// NullReferenceException.
        /// </summary>
        public void FromXml(SecurityElement e)
        {
            String version;
            String name = null;

            if (e == null)
                throw new System.NullReferenceException();

            name = e.Attribute("class");
            // The class name must match this type's assembly-qualified name exactly, so XML
            // written by an assembly with a different identity is rejected.
            if (name != typeof(AgClientLicensePermission).AssemblyQualifiedName)
                throw new System.ArgumentException("Wrong SecurityElement");
            version = e.Attribute("version");
            if (version != "1.0")
                throw new System.ArgumentException(String.Format("Version {0} does not match current version of the permission", version));
            // short.Parse throws if the attribute is missing or the text is not a number in the
            // short range, for example "40000".
            m_nProduct = short.Parse(e.Attribute("Product"), CultureInfo.InvariantCulture);
            m_nLevel = short.Parse(e.Attribute("Level"), CultureInfo.InvariantCulture);
            m_nRule = (Comparator)Enum.Parse(typeof(Comparator), e.Attribute("Comparator"));
        }

        short m_nProduct;
        short m_nLevel;
        Comparator m_nRule;
    }

    /// <summary>
    /// Permission that carries only a license key string, with the same XML form as
    /// AgClientLicensePermission plus a Key attribute.
    /// </summary>
    [Serializable]
    public sealed class AgLicensePermission : IPermission
    {
        public AgLicensePermission(PermissionState a)
        {
            m_key = null;
        }

        public AgLicensePermission()
        {
            m_key = null;
        }

        public AgLicensePermission(String key)
        {
            m_key = key;
        }

        public IPermission Copy()
        {
            IPermission target = new AgLicensePermission(m_key);
            return target;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsUnrestricted()
        {
            bool bResult = true;
            return bResult;
        }

        public String Key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        public IPermission Intersect(IPermission target)
        {
            IPermission result;
            result = this;
            return result;
        }

        public IPermission Union(IPermission target)
        {
            IPermission result;
            result = this;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSubsetOf(IPermission target)
        {
            bool bResult = true;
            return bResult;
        }

        public void Demand()
        {

        }

        public void Assert()
        {

        }

       public SecurityElement ToXml()
        {
            SecurityElement esd = null;
            String name = null;

            esd = new SecurityElement("IPermission");
            name = typeof(AgLicensePermission).AssemblyQualifiedName;
            esd.AddAttribute("class", name);
            esd.AddAttribute("version", "1.0");
            // SecurityElement.AddAttribute rejects a null value, so Key must be set before ToXml
            // is called.
            esd.AddAttribute("Key", Key);

            return esd;
        }

        public void FromXml(SecurityElement e)
        {
            String version;
            String name = null;

            version = null;
            if (e == null)
                throw new System.NullReferenceException();

            name = e.Attribute("class");
            if (name != typeof(AgLicensePermission).AssemblyQualifiedName)
                throw new System.ArgumentException("Wrong SecurityElement");
            version = e.Attribute("version");
            if (version != "1.0")
                throw new System.ArgumentException(String.Format("Version {0} does not match current version of the permission", version));
            // SecurityElement.Attribute returns null when the Key attribute is absent, so Key can
            // end up null here.
            m_key = e.Attribute("Key");

		}

        private String m_key;
    }

    /// <summary>
    /// Declarative form: the security runtime calls CreatePermission to turn the Product, Level and
    /// Rule named in the attribute into an AgClientLicensePermission.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    [Serializable]
    public sealed class AgClientLicenseAttribute : CodeAccessSecurityAttribute
    {
        public AgClientLicenseAttribute(SecurityAction action)
	        : base(action)
        {
            // With Comparator.NONE as the default, an attribute that names only Product matches
            // keys of that product whatever their level.
            m_nRule = Comparator.NONE;
        }

        public sealed override IPermission CreatePermission()
        {
            IPermission result;
            
            // Each call builds a new permission from the current property values.
            result = new AgClientLicensePermission(m_nProduct, m_nLevel, m_nRule);

            return result;
        }

        public short Product
        {
            get { return m_nProduct; }
            set { m_nProduct = value;}
        }
        public short Level
        {
            get { return m_nLevel; }
            set { m_nLevel = value;}
        }
        public Comparator Rule
        {
            get { return m_nRule; }
            set { m_nRule = value;}
        }

        short m_nProduct;
        Comparator m_nRule;
        short m_nLevel;
    }
}  // namespace Agilent.Analytical.Security
