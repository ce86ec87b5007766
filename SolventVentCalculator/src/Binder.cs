using System;
using System.Reflection;
using System.Windows.Forms;

namespace SolventVentCalculator {
    /// <summary>
    /// Binds a property of one object to a property of another object.
    /// </summary>
    public class Binder {
        private object source;
        private object destination;

        private string sourceProperties;
        private string destinationProperties;

        private PropertyInfo sourcePropertyInfo;
        private PropertyInfo destinationPropertyInfo;

        /// <summary>
        /// Creates a new Binder.
        /// </summary>
        public Binder(object src, string srcProp, object dest, string destProp) {
            source = src;
            sourceProperties = srcProp;
            destination = dest;
            destinationProperties = destProp;

            Type sourceType = src.GetType();
            Type destinationType = dest.GetType();

            // GetProperty returns null for a missing public property, so the first read or write
            // later throws rather than this constructor.
            sourcePropertyInfo = sourceType.GetProperty(srcProp);
            destinationPropertyInfo = destinationType.GetProperty(destProp);
        }

        /// <summary>
        /// Binds a property of the source object to a property of the destination object.
        /// </summary>
        /// <param name="obj1">Source object.</param>
        /// <param name="prop1">Property in source.</param>
        /// <param name="obj2">Destination object.</param>
        /// <param name="prop2">Property in destination.</param>
        public static void Bind(object obj1, string prop1, object obj2, string prop2) {
            // Events are found by the .NET naming pattern, so a "Text" property binds through the
            // "TextChanged" event.
            string srcProp = prop1 + "Changed";
            string destProp = prop2 + "Changed";

            Type srcType = obj1.GetType();
            Type destType = obj2.GetType();

            // GetEvent returns null when no such public event exists, and AddEventHandler below
            // then throws a NullReferenceException.
            EventInfo srcEvent = srcType.GetEvent(srcProp);
            EventInfo destEvent = destType.GetEvent(destProp);

            Binder binder = new Binder(obj1, prop1, obj2, prop2);

            // Leave commits the edit that SourceChanged skips while the control has focus.
            if(obj1 is Control) {
                ((Control)obj1).Leave += new EventHandler(binder.OnLeave);
            }

            srcEvent.AddEventHandler(obj1, new EventHandler(binder.SourceChanged));
            destEvent.AddEventHandler(obj2, new EventHandler(binder.DestinationChanged));
            // The initial sync runs from destination to source, so the field starts with the data
            // object's value. It must come after the handlers are attached so the resulting change
            // event reaches them.
            binder.DestinationChanged(binder, EventArgs.Empty);
        }

        /// <summary>
        /// There is no focus check here, because by the time Leave fires the user has finished
        /// editing.
        /// </summary>
        private void OnLeave(Object sender, EventArgs e) {
            object destVal = sourcePropertyInfo.GetValue(source, null);
            destinationPropertyInfo.SetValue(destination, destVal, null);
        }

        /// <summary>
        /// Method called when the source object's designates property has changed.
        /// This method updates the destination object's designated property.
        /// </summary>
        private void SourceChanged(Object sender, EventArgs e) {
            // Only Control sources are checked for focus. Other sources push on every change.
            if(source is Control && ((Control)source).Focused) {
                // We don't push changes if the user is editing. If we did, it would interrupt user input.
                return;
            }

            object destVal = sourcePropertyInfo.GetValue(source, null);
            destinationPropertyInfo.SetValue(destination, destVal, null);
        }

        private void DestinationChanged(Object sender, EventArgs e) {
            object val = destinationPropertyInfo.GetValue(destination, null);
            sourcePropertyInfo.SetValue(source, val, null);
        }
    }
}
