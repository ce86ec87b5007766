// Stand-in for the GC instrument's web server (not the instrument's own code): an HttpListener
// that reads SOAP 1.1 document/literal (Bare) requests, calls the matching IGCDevice operation
// and writes the reply or a SOAP fault. Parameters, headers and replies are (de)serialized with
// the XML mappings that the interface's attributes describe, as the client proxy does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.WS7890.ServerInterface;

namespace GCDeviceStandIn
{
    public class SoapHost : IDisposable
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Ns = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/";
        const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";

        class Operation
        {
            public MethodInfo Method;
            public XmlSerializer Request;
            public XmlSerializer Response;
            public bool HasHeader;
        }

        readonly HttpListener listener = new HttpListener();
        readonly IGCDevice device;
        readonly Dictionary<string, Operation> byAction = new Dictionary<string, Operation>();
        readonly Dictionary<string, Operation> byElement = new Dictionary<string, Operation>();
        readonly XmlSerializer headerSerializer = new XmlSerializer(typeof(RequestHeader), new XmlRootAttribute("RequestHeader") { Namespace = Ns });
        Thread thread;

        public SoapHost(IGCDevice device, string prefix)
        {
            this.device = device;
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            var importer = new XmlReflectionImporter();
            importer.IncludeTypes(typeof(IGCDevice));
            var ops = new List<Operation>();
            var mappings = new List<XmlMapping>();
            foreach (MethodInfo m in typeof(IGCDevice).GetMethods())
            {
                var soap = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(m, typeof(SoapDocumentMethodAttribute));
                if (soap == null)
                    continue;
                ParameterInfo p = m.GetParameters()[0];
                var request = new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p) };
                var response = new XmlReflectionMember { MemberName = m.Name + "Result", MemberType = m.ReturnType, XmlAttributes = new XmlAttributes(m.ReturnParameter) };
                XmlMembersMapping input = importer.ImportMembersMapping(p.Name, Ns, new[] { request }, false);
                XmlMembersMapping output = importer.ImportMembersMapping(m.Name + "Response", Ns, new[] { response }, false);
                input.SetKey(m.Name + ":Request");
                output.SetKey(m.Name + ":Response");
                mappings.Add(input);
                mappings.Add(output);
                var op = new Operation { Method = m, HasHeader = Attribute.IsDefined(m, typeof(SoapHeaderAttribute)) };
                ops.Add(op);
                byAction[soap.Action] = op;
                byElement[p.Name] = op;
            }
            // One set of serializers for all operations, so that each knows every type of the service.
            XmlSerializer[] serializers = XmlSerializer.FromMappings(mappings.ToArray());
            for (int i = 0; i < ops.Count; i++)
            {
                ops[i].Request = serializers[2 * i];
                ops[i].Response = serializers[2 * i + 1];
            }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "GCDevice SOAP" };
            thread.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            byte[] reply;

            int status = 200;
            try
            {
                reply = Dispatch(ctx.Request);
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                status = 500;
                reply = Fault(ex is SoapException ? "soap:Client" : "soap:Server", ex.Message);
            }
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = reply.Length;
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            }
            catch (HttpListenerException) { }
            catch (IOException) { }
        }

        byte[] Dispatch(HttpListenerRequest request)
        {
            string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            var doc = new XmlDocument();
            doc.LoadXml(text);
            var nsm = new XmlNamespaceManager(doc.NameTable);
            nsm.AddNamespace("soap", SoapNs);
            XmlElement body = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body", nsm);
            if (body == null)
                throw new SoapException("No SOAP body", SoapException.ClientFaultCode);
            XmlElement first = null;
            foreach (XmlNode n in body.ChildNodes)
                if (n is XmlElement) { first = (XmlElement)n; break; }

            string action = (request.Headers["SOAPAction"] ?? "").Trim('"');
            Operation op;
            if (!byAction.TryGetValue(action, out op) && (first == null || !byElement.TryGetValue(first.LocalName, out op)))
                throw new SoapException("Unknown operation " + action, SoapException.ClientFaultCode);

            RequestHeader header = null;
            XmlElement headerElement = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Header/*[local-name()='RequestHeader']", nsm);
            if (headerElement != null)
                header = (RequestHeader)headerSerializer.Deserialize(new XmlNodeReader(headerElement));

            object argument = null;
            if (first != null)
            {
                using (var reader = XmlReader.Create(new StringReader(text)))
                {
                    reader.ReadToFollowing("Body", SoapNs);
                    reader.ReadStartElement();
                    reader.MoveToContent();
                    object[] values = (object[])op.Request.Deserialize(reader);
                    argument = values.Length > 0 ? values[0] : null;
                }
            }

            object result;
            lock (device)
            {
                device.RequestHeaderValue = op.HasHeader ? header : null;
                result = op.Method.Invoke(device, new[] { argument });
            }

            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, XsiNs);
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("Body", SoapNs);
                if (result != null)
                    op.Response.Serialize(w, new[] { result });
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        static byte[] Fault(string code, string message)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("Body", SoapNs);
                w.WriteStartElement("Fault", SoapNs);
                w.WriteElementString("faultcode", code);
                w.WriteElementString("faultstring", message);
                w.WriteElementString("detail", "");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }
    }
}
