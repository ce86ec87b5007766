namespace Agilent.MassSpectrometry.MSDChem
{
    using System;
    using System.Collections.Generic;
    using VelriLix.Properties;

    /// <summary>
    /// This is the Command Processor Object for Functions.
    /// </summary>
    public class OBJ_FUNCTION : OBJ_BASECLASS
    {
        /// <summary>
        /// Size of the function object.
        /// </summary>
        private ushort size;

        /// <summary>
        /// The overloaded instances of the function.
        /// </summary>
        private List<FUNCTION_INSTANCE> s;

        /// <summary>
        /// Initializes a new instance of the OBJ_FUNCTION class.
        /// </summary>
        public OBJ_FUNCTION()
        {
            this.s = new List<FUNCTION_INSTANCE>();
        }

        /// <summary>
        /// Gets the instance identified by specified index in the collection of instances.
        /// </summary>
        /// <param name="index"> The index of the instance whose info will be retrieved. </param>
        /// <returns> The instance object containing the required information. </returns>
        public FUNCTION_INSTANCE this[int index]
        {
            get
            {
                return this.s[index];
            }
        }

        /// <summary>
        /// Gets the number of overloads in the function object.
        /// </summary>
        /// <returns> An integer corresponding with the number of overloads. </returns>
        public int GetNumOverloads()
        {
            return this.s.Count;
        }

        /// <summary>
        /// Overrides the ToString() method to return a localized string for the class.
        /// </summary>
        /// <returns> Returns the string "Function Object of Length" followed by the string corresponding with the length of the function obj. </returns>
        public override string ToString()
        {
            // size is always 0 from OBJOP_CREATE, so this text reads "length 0".
            string lenStr = this.size.ToString();
            string funcretVal = string.Format("Function Object of length {0} ", lenStr);
            return funcretVal;
        }

        // Methods

        /// <summary>
        /// Creates a new function object.  Handle to created object is returned in functionObj.
        /// </summary>
        /// <param name="functionObj"> object created </param>
        /// <param name="fn"> pointer to callback function </param>
        /// <param name="argList"> array of argument types used to identify overloads </param>
        /// <param name="srvPasskey"> CP will give this value back when calling callback function </param>
        public static void OBJOP_CREATE(out OBJ_FUNCTION functionObj, CP_FUNCTIONHANDLER fn, Type[] argList, CCpClient srvPasskey)
        {
            functionObj = new OBJ_FUNCTION();
            functionObj.size = 0;
            functionObj.AddOverloadedInstance(fn, argList, srvPasskey);
        }

        /// <summary>
        /// Adds an overloaded instance function object.
        /// </summary>
        /// <param name="fn"> pointer to callback function </param>
        /// <param name="argList"> array of argument types used to identify overloads </param>
        /// <param name="srvPasskey"> CP will give this value back when calling callback function </param>
        public void AddOverloadedInstance(CP_FUNCTIONHANDLER fn, Type[] argList, CCpClient srvPasskey)
        {
            FUNCTION_INSTANCE inst = new FUNCTION_INSTANCE();
            inst.pSrvPasskey = srvPasskey;
            inst.subroutineAddr = fn;
            // The types are copied, so later changes to the caller's array do not alter the
            // overload.
            inst.argList = new Type[argList.Length];
            for (short j = 0; j < argList.Length; j++)
            {
                inst.argList[j] = argList[j];
            }

            // Duplicate signatures are not rejected. fnobj_FindMatch picks the earliest one added.
            s.Add(inst);
        }

        /// <summary>
        /// Attempts to find a match in a list of functions identified by its argument.
        /// </summary>
        /// <param name="pFuncArgs"> Arguments to function used to lookup correct overload </param>
        /// <param name="result"> the custom commandpprocessor handles. </param>
        /// <param name="srvPasskey"> on success, data supplied w/ function addition </param>
        public void fnobj_FindMatch(OBJ_BASECLASS[] pFuncArgs, out CP_FUNCTIONHANDLER result, out CCpClient srvPasskey)
        {
            // Matching is by exact runtime type: a subclass argument does not match its base type.
            // A null argument throws NullReferenceException.
            short i, j;
            bool match = false;
            FUNCTION_INSTANCE inst = null;
            // No overloads left, for example after every client was removed, is reported as an
            // invalid argument list.
            if (s.Count == 0)
            {
                throw new CommandProcessorException("ERR_CP_INVALID_ARGLIST", Resources.ERR_CP_INVALID_ARGLIST);
            }

            for (i = 0; i < s.Count; i++)
            {
                inst = s[i];
                int lenof_instance_arg = inst.argList.Length;
                if (lenof_instance_arg == pFuncArgs.Length)
                {
                    for (j = 0; j < lenof_instance_arg; j++)
                    {
                        if (pFuncArgs[j].GetType() != inst.argList[j])
                            break;
                    }

                    // The inner loop finishing without a break means every argument type matched.
                    if (j == lenof_instance_arg)
                    {
                        match = true;
                        break;
                    }
                }
            }

            if (match)
            {
                result = inst.subroutineAddr;
                srvPasskey = inst.pSrvPasskey;
                return;
            }
            throw new CommandProcessorException("ERR_CP_INVALID_ARGLIST", Resources.ERR_CP_INVALID_ARGLIST);
        }

        /// <summary>
        /// Removes an instance of a function stored in the object based on the cp_Client.
        /// All entries containing an overload of this user will be removed.
        /// </summary>
        /// <param name="pSrvPasskey"> The unique identifier for a client </param>
        public void fnobj_RemoveInstanceByPasskey(CCpClient pSrvPasskey)
        {
            FUNCTION_INSTANCE pinst;

            // Walks backward so removals do not shift the entries still to be visited. Remove
            // deletes the first equal entry, which is this same instance.
            for (int i = s.Count - 1; i >= 0; i--)
            {
                pinst = s[i];
                if (pinst.pSrvPasskey == pSrvPasskey)
                {
                    s.Remove(pinst);
                }
            }
        }

        /// <summary>
        /// The duplicate is a new function object holding the same overloaded instances.
        /// </summary>
        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            OBJ_FUNCTION pDup = new OBJ_FUNCTION();
            pDup.size = this.size;
            foreach (FUNCTION_INSTANCE inst in this.s)
            {
                pDup.AddOverloadedInstance(inst.subroutineAddr, inst.argList, inst.pSrvPasskey);
            }

            pDuplicate = pDup;
        }

        /// <summary>
        /// A function has no data of its own: its array data is its size.
        /// </summary>
        public override void OBJOP_GETARRAYDATA(out double[] dArray)
        {
            dArray = new double[1];
            dArray[0] = this.size;
        }

        /// <summary>
        /// Gets string version of function type.
        /// </summary>
        /// <returns> The string version of the function type. </returns>
        public static string OBJOP_GETCLASS()
        {
            return "Function";
        }
    }
}
