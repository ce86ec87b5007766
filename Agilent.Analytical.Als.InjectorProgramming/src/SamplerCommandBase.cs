/*
 * Holds the state common to sampler commands: the verb, a user comment and the sample-prep
 * configuration, all three carried over to clones by the copy constructor. Each subclass sets
 * m_verb in its own constructor and supplies the command text, display strings, channel and Clone.
 * The vial helpers form a chain: CoReplaceSampleVials turns two strings into optional vial numbers
 * and hands them to ReplaceSampleVials, which does nothing unless a subclass overrides it, and an
 * override can use ReplaceVial to swap vial placeholders for numbers.
 */
using System;
using System.Globalization;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;
using Agilent.Analytical.Als.InjectorProgramming;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// 	Base class for all classes that implement ISamplerCommand
    /// </summary>
    [Serializable]
    public abstract class SamplerCommandBase : ISamplerCommand
    {
        /// <summary>
        /// Command verb such as INIT; null until a subclass constructor sets it, and LocalizedVerb
        /// and VerbName read it as is.
        /// </summary>
        protected string m_verb;
        /// <summary>
        /// Configuration read by display code; only the copy constructor sets it here, so it stays
        /// null until AlsConfig is assigned.
        /// </summary>
        protected AlsSamplePrepConfig m_alsConfig;
        [CLSCompliant(false)]
        protected string userComment;

        protected SamplerCommandBase()
            : base()
        {
        }

        protected SamplerCommandBase(SamplerCommandBase instance)
        {
            m_verb = instance.m_verb;
            userComment = instance.userComment;
            m_alsConfig = instance.m_alsConfig;
        }

        public string LocalizedVerb
        {
            get
            {
                return Utilities.LocalizedVerb(m_verb);
            }
        }

        public string UserComment
        {
            get
            {
                return userComment;
            }
            set
            {
                userComment = value;
            }
        }

        public AlsSamplePrepConfig AlsConfig
        {
            get
            {
                return m_alsConfig;
            }
            set
            {
                m_alsConfig = value;
            }
        }

        public abstract string DisplayString
        {
            get;
        }
        public abstract string GetDetailedDisplayString(AlsSamplePrepConfig config);

        public abstract string Command { get; set; }

        public string VerbName
        {
            get
            {
                return m_verb;
            }
        }
        
        public abstract CommandChannel CommandChannel { get; }

        /// <summary>
        /// The program list shows each step by this text.
        /// </summary>
        public override string ToString()
        {
            return DisplayString;
        }

        public abstract ISamplerCommand Clone();

        public virtual void ReplaceSampleVials(int? frontSampleVial, int? backSampleVial)
        { }

        public virtual void CoReplaceSampleVials(string frontSampleVial, string backSampleVial)
        {
            // A null, empty, non-numeric or out-of-range string leaves that vial null, so
            // ReplaceVial leaves that tower's placeholders unchanged; for example front "12" and
            // back "x" call ReplaceSampleVials(12, null).
            int? fsv = null, bsv = null;
            if (!String.IsNullOrEmpty(frontSampleVial))
            {
                try { fsv = Int32.Parse(frontSampleVial); }
                catch (FormatException) { }
                catch (OverflowException) { }
            }
            if (!String.IsNullOrEmpty(backSampleVial))
            {
                try { bsv = Int32.Parse(backSampleVial); }
                catch (FormatException) { }
                catch (OverflowException) { }
            }
            ReplaceSampleVials(fsv, bsv);
        }

        protected string ReplaceVial(string vialParam, int? frontSampleVial, int? backSampleVial)
        {
            // Front is checked before back, and a null vial skips its checks, so [FSV] with no
            // front vial comes back unchanged; text matching neither pattern is returned as is.
            if (frontSampleVial != null)
            {
                if (vialParam == "[FSV]")
                {
                    return frontSampleVial.ToString();
                }
                else if (vialParam.StartsWith("[FSV;"))
                {
                    return SubstituteWithIncrement(vialParam, frontSampleVial.Value);
                }
            }

            if (backSampleVial != null)
            {
                if (vialParam == "[BSV]")
                {
                    return backSampleVial.ToString();
                }
                else if (vialParam.StartsWith("[BSV;"))
                {
                    return SubstituteWithIncrement(vialParam, backSampleVial.Value);
                }
            }

            return vialParam;
        }

        private static string SubstituteWithIncrement(string param, int baseVial)
        {
            // Splits on the semicolon, drops the last character of the second part and adds the
            // base vial: [FSV;10] with vial 5 parses "10" and returns "15", and [BSV;-2] with vial
            // 5 returns "3". A non-numeric increment or more than one semicolon throws
            // ArgumentException.
            string[] splitParam = param.Split(';');
            if (splitParam.Length == 2)
            {
                int paramVal;
                if (Int32.TryParse(splitParam[1].Substring(0, splitParam[1].Length - 1), out paramVal))
                {
                    return (paramVal + baseVial).ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    throw new ArgumentException("Invalid increment parameter", "param");
                }
            }
            else
            {
                throw new ArgumentException("Expected parameter like [FSV;10]", "param");
            }
        }
    }
}
