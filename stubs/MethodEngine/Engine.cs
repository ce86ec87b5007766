// STAND-IN: a plain stand-in of the method translation engine (the real one is a COM host that
// is not available here). It builds the blackboard document and the environment, creates the
// transforms by ProgId instead of through COM, runs them in the order they are queued (a
// CueBranch queues the Transform list it names), reads each result from the HRESULT of the
// COMException that Execute throws (1 = success, E_FAIL = failure) and writes the document.
// Transforms the pipeline names but this code base does not hold are reported and skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using AgEMG2070;
using Interop.AgEMethodLib;

namespace MethodEngine
{
    /// <summary>The engine's named properties.</summary>
    public class Environment : AgEMEnvironment
    {
        private readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();

        public object get_Property(string strName)
        {
            object value;
            return m_properties.TryGetValue(strName, out value) ? value : null;
        }

        public void set_Property(string strName, object value)
        {
            m_properties[strName] = value;
        }
    }

    public class Engine
    {
        public const int E_FAIL = unchecked((int)0x80004005);
        private readonly Queue<string> m_queue = new Queue<string>();

        public Engine()
        {
            Document = new XmlDocument();
            Document.LoadXml("<AgEMRoot/>");
            Environment = new Environment();
            Environment.set_Property("INSTNUM", "1");
        }

        public XmlDocument Document { get; private set; }

        public Environment Environment { get; private set; }

        public TextWriter Log { get; set; } = Console.Out;

        /// <summary>Puts the 68xx source method (a Directory of iq_cfg elements) where the source loaders leave it.</summary>
        public void LoadSource(string strPath)
        {
            XmlDocument source = new XmlDocument();
            source.Load(strPath);
            XmlNode node = Document.DocumentElement;
            foreach (string name in new[] { "Platforms", "G2070", "Source", "ConcreteMethod" })
                node = node.SelectSingleNode(name) ?? node.AppendChild(Document.CreateElement(name));
            node.AppendChild(Document.ImportNode(source.DocumentElement, true));
        }

        /// <summary>Runs the transform and then every transform it queues; returns the first failing HRESULT, or 1.</summary>
        public int Run(string strProgId)
        {
            m_queue.Enqueue(strProgId);
            while (m_queue.Count > 0)
            {
                string progId = m_queue.Dequeue();
                int hr = Execute(progId);
                if (hr == E_FAIL)
                    return hr;
            }
            return 1;
        }

        /// <summary>Creates one transform by ProgId and executes it; returns its HRESULT.</summary>
        public int Execute(string strProgId)
        {
            Type type = FindTransform(strProgId);
            if (type == null)
            {
                Log.WriteLine("{0}: not in this code base, skipped", strProgId);
                return 1;
            }
            IAgEMTransform transform = (IAgEMTransform)Activator.CreateInstance(type);
            EventInfo cueBranch = type.GetEvent("CueBranch");
            cueBranch.AddEventHandler(transform, Delegate.CreateDelegate(cueBranch.EventHandlerType, this, "OnCueBranch"));
            int hr;
            try
            {
                transform.Execute(Document, strProgId, Environment);
                hr = 0;
            }
            catch (COMException e)
            {
                hr = e.ErrorCode;
            }
            catch (Exception e)
            {
                Log.WriteLine("{0}: {1}", strProgId, e.Message);
                hr = E_FAIL;
            }
            Log.WriteLine("{0}: HRESULT 0x{1:X8} ({2})", strProgId, hr, hr == E_FAIL ? "failed" : "done");
            return hr;
        }

        /// <summary>Queues the @ref of each thread element under the context, from position nPos (1-based).</summary>
        private void OnCueBranch(string strContext, string strThread, int nPos)
        {
            XmlNodeList refs = Document.SelectNodes(string.Format("{0}/{1}[position() >= {2}]/@ref", strContext, strThread, nPos));
            Log.WriteLine("CueBranch {0}/{1} from {2}: {3} transforms queued", strContext, strThread, nPos, refs.Count);
            foreach (XmlNode r in refs)
                m_queue.Enqueue(r.Value);
        }

        private static Type FindTransform(string strProgId)
        {
            foreach (Type t in typeof(AgEMG2070TransformBase).Assembly.GetTypes())
            {
                ProgIdAttribute id = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
                if (id != null && id.Value == strProgId)
                    return t;
            }
            return null;
        }

        private static int Main(string[] args)
        {
            Engine engine = new Engine();
            List<string> runs = new List<string>();
            string output = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--source": engine.LoadSource(args[++i]); break;
                    case "--target": engine.Environment.set_Property("TargetPath", args[++i]); break;
                    case "--ansi-target": engine.Environment.set_Property("AnsiTargetPath", args[++i]); break;
                    case "--config": engine.Environment.set_Property("TargetConfig", args[++i]); break;
                    case "--run": runs.Add(args[++i]); break;
                    case "--out": output = args[++i]; break;
                    case "--match":
                        AgXMLSetpointsDoc table = new AgXMLSetpointsDoc();
                        string type = (i + 3 < args.Length && !args[i + 3].StartsWith("--")) ? args[i + 3] : null;
                        bool matched = table.MatchSetpoints(args[i + 1], args[i + 2], type);
                        Console.WriteLine(matched ? string.Format("{0} {1} -> {2} @{3} ({4})", args[i + 1], args[i + 2], table.Xpath7890, table.Setpoint7890, table.Setpoint7890Type)
                                                  : string.Format("{0} {1} -> no match", args[i + 1], args[i + 2]));
                        i += type == null ? 2 : 3;
                        break;
                    default:
                        Console.Error.WriteLine("Usage: MethodEngine [--source 68xx.xml] [--target path] [--ansi-target file] [--config text] [--run ProgId]... [--out file] [--match cmd setpoint [type]]");
                        return 2;
                }
            }
            if (runs.Count == 0 && args.Length > 0 && Array.IndexOf(args, "--match") >= 0)
                return 0;
            if (runs.Count == 0)
                runs.Add("AgEMG2070.AgEMTG2070StartExport");
            int hr = 1;
            foreach (string progId in runs)
            {
                hr = engine.Run(progId);
                if (hr == E_FAIL)
                    break;
            }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = output == null ? XmlWriter.Create(Console.Out, settings) : XmlWriter.Create(output, settings))
                engine.Document.Save(w);
            Console.WriteLine();
            return hr == E_FAIL ? 1 : 0;
        }
    }
}
