/*
 * Groups the four parts of an ALS description into one XML-serializable object: the controller,
 * the front and back injectors, and the tray. Each property becomes an unqualified child element
 * holding that part's attributes, so the child elements carry no namespace even though the type
 * itself sits in the GC7890 schema namespace. The object only holds references and never creates
 * the parts, so any of them may be null.
 */
namespace Agilent.Analytical.WS7890.Client {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public class ALSInfo {

        private ALSControllerInfo controllerField;

        private ALSInjectorInfo frontInjectorField;

        private ALSInjectorInfo backInjectorField;

        private ALSTrayInfo trayField;

        /// <summary>
        /// A null part is left out of the XML rather than written as an empty element. After
        /// reading, a missing element leaves its property null, so callers should check each part
        /// before using it.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSControllerInfo Controller {
            get {
                return this.controllerField;
            }
            set {
                this.controllerField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorInfo FrontInjector {
            get {
                return this.frontInjectorField;
            }
            set {
                this.frontInjectorField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSInjectorInfo BackInjector {
            get {
                return this.backInjectorField;
            }
            set {
                this.backInjectorField = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ALSTrayInfo Tray {
            get {
                return this.trayField;
            }
            set {
                this.trayField = value;
            }
        }
    }
}
