namespace Agilent.Analytical.GC7890 {
    using System;
    using System.Resources;

    public class i18NEnum<TEnum> {
        private ResourceManager rm;

        /// <summary>
        /// Constructor which takes a ResouceManager object which points to the create dll
        /// from the i18n effort.
        /// </summary>
        /// <param name="rm"></param>
        public i18NEnum(ResourceManager rm) {
            // The enum-only rule is checked at runtime when the object is built, since the generic
            // declaration carries no enum constraint.
            if (!typeof(TEnum).IsEnum)
                throw new TypeInitializationException(
                    "i18NEnum<> only uses an enum type!", null);
            this.rm = rm;
        }

        /// <summary>
        /// Default constructor use the ResourceManager we make for the U18N_Utility
        /// project.
        /// </summary>
        public i18NEnum()
            : this(u18N.ResourceManager) {
        }

        /// <summary>
        /// Provides an i18n string for the enum passed to it.
        /// </summary>
        /// <param name="arg">arg must be a member of the enum relating to the parent i18NEnum object.
        /// </param>
        /// <returns></returns>
        public string Display(TEnum arg) {
            // The first lookup uses the bare member name, for example "ON".
            string enumval = arg.ToString();
            string resVal = String.Empty;
            bool swapName = false;
            while (true) {
                resVal = rm.GetString(enumval);
                // A null or empty resource counts as missing.
                if (resVal == null || resVal.Length <= 0) {
                    // first failure
                    if (swapName == true) {
                        // Reset so the "_" name fallback is tried only once.
                        swapName = false;
                        // Next, "_ON" is tried. If that is missing too, "<_ON>" is returned.
                        enumval = "_" + arg.ToString();
                        continue;
                    }
                    // give back the enum value as we don't have a Euro translation yet!
                    resVal = "<" + enumval + ">";
                    break;
                } else if (resVal == "_") {
                    // A value of "_" marks a name shared by several enums. The lookup retries with
                    // the type-qualified key, for example "OnOffState_ON".
                    enumval = typeof(TEnum).Name + "_" + enumval;
                    swapName = true;
                } else {
                    break;
                }
            }
            return resVal;
        }

        /// <summary>
        /// Perform a reverse match on the i18n string passed in.
        /// </summary>
        /// <param name="arg">A current i18n string in use from the managed <TEnum> object.
        /// Using this method assumes that the parent localization is loaded properly.
        /// </param>
        /// <returns></returns>
        public TEnum Match(string arg) {
            // This is a linear scan that calls Display for every member, so each call costs one or
            // more resource lookups per value.
            foreach (TEnum val in Enum.GetValues(typeof(TEnum))) {
                // The comparison is ordinal and ignores case. If two members translate to the same
                // text, the first in GetValues order wins. A null arg throws.
                if (arg.Equals(Display(val), StringComparison.OrdinalIgnoreCase)) {
                    return val;
                }
            }
            // When nothing matches, the result is the value 0, whether or not the enum defines
            // such a member.
            return default(TEnum);
        }
    }
}
