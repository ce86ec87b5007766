/*
 * Holds the command processor's shared records and its scalar value type. Operator tables map
 * operand System.Type values to handler delegates. The per-type operator entries, function
 * instances and class-table entries carry a CCpClient passkey, so everything one client registered
 * can be found again; CCmdList uses such passkeys to remove a client's commands. OBJ_BASECLASS is
 * the base for values passed to handlers in OBJ_BASECLASS[] argument arrays, which are read with
 * 1-based helpers such as CP_PARAM. OBJ_SCALAR wraps one double, and its static handlers cast
 * their operands, compute, and return a new OBJ_SCALAR, with comparisons and logical NOT giving
 * 1.0 for true and 0.0 for false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class CP_MAIN_EXECSTATE
    {
        public short sp_num;
        public short nLastNonNull;	// it is the index of the last non-null one
        public short nArgTypeEndMarker;
        public short nArgTextEndMarker;
        public short nValidHandles;
    };

    /// <summary>
    /// One unary operator has a default handler plus per-operand-type entries keyed by System.Type,
    /// so at most one OBJ_UNOPLISTENTRY can exist for each operand type.
    /// </summary>
    public class OBJ_UNOPTABLEENTRY
    {
        public CP_UNOPHANDLER unOp;
        public Dictionary<System.Type, OBJ_UNOPLISTENTRY> pOpList;
    };

    /// <summary>
    /// One overload of a binary operator, chosen by the pair of left and right operand types;
    /// pSrvPasskey records the client that registered it.
    /// </summary>
    public class OBJ_BINOPLISTENTRY
    {
        public System.Type lOperandType;
        public System.Type rOperandType;
        public CP_BINOPHANDLER binOp;
        public CCpClient pSrvPasskey;
    };

    /// <summary>
    /// Pairs the MACSP_LINE of an IF with that of its ELSE, and elsefound flags whether an ELSE has
    /// been recorded; next links one IF_REC to another.
    /// </summary>
    internal class IF_REC
    {
        public IF_REC next;
        public MACSP_LINE if_stmt;
        public MACSP_LINE else_stmt;
        public bool elsefound;
    };

    internal class WHILE_REC
    {
        public MACSP_LINE while_stmt;
        public ushort uiWhileReturnAddress = 65535;
    };

    public class PBN_LIST_ENTRY
    {
        public String realname;
        public CSymbolTable symTbl;
    };

    public class CP_MACRO
    {
        public string name;
        public ushort PrivLevel;
        public MACSP_MACRO_HDR idMacro;
        public short sTagCount;
    };

    /// <summary>
    /// Maps command names to entries, and each entry's hOverLoadCmdData list holds its overloads,
    /// each tagged with the passkey of the client that registered it.
    /// </summary>
    public class CCmdList : Dictionary<string, CP_CMDENTRY>
    {
        /// <summary>
        /// Removes every overload owned by pSrvPasskey from all commands, then drops each command
        /// left with no overloads, including any that had none to begin with.
        /// </summary>
        public void DelCommandsByPasskey(CCpClient pSrvPasskey)
        {
            CP_CMDENTRY entry;
            List<string> keysToRemove = new List<string>();


            // Keys are only collected here, because removing them inside this foreach would change
            // the dictionary being enumerated and throw InvalidOperationException. Editing the
            // entry's own list is allowed because that list is not the collection being
            // enumerated.
            foreach (string key in Keys)
            {
                entry = this[key];
                // Walks backwards so RemoveAt does not shift an unvisited element into the current
                // slot: overloads [A, B, A] with passkey A go i=2 removed, i=1 kept, i=0 removed,
                // leaving [B].
                for (int i = entry.hOverLoadCmdData.Count - 1; i >= 0; i--)
                {
                    if (entry.hOverLoadCmdData[i].pSrvPasskey == pSrvPasskey)
                        entry.hOverLoadCmdData.RemoveAt(i);
                }

                if (entry.hOverLoadCmdData.Count == 0)
                {
                    keysToRemove.Add(key);
                }
            }

            for (int i = 0; i < keysToRemove.Count; i++)
            {
                Remove(keysToRemove[i]);
            }
        }

        /// <summary>
        /// Does the same removal for a single entry; the key removed is cmdEntry.name, so the
        /// command is dropped only if it was stored under exactly that name.
        /// </summary>
        public void RemoveInstanceByPasskey(CP_CMDENTRY cmdEntry, CCpClient pSrvPasskey)
        {
            for (int i = cmdEntry.hOverLoadCmdData.Count - 1; i >= 0; i--)
            {
                if (cmdEntry.hOverLoadCmdData[i].pSrvPasskey == pSrvPasskey)
                    cmdEntry.hOverLoadCmdData.RemoveAt(i);
            }

            if (cmdEntry.hOverLoadCmdData.Count == 0)
            {
                Remove(cmdEntry.name);
            }
        }
    };

    /// <summary>
    /// Binary overloads are kept in a list rather than a dictionary, since each match depends on
    /// two operand types.
    /// </summary>
    public class OBJ_BINOPTABLEENTRY
    {
        public CP_BINOPHANDLER binOp;
        public List<OBJ_BINOPLISTENTRY> pOpList;
    };

    /// <summary>
    /// One registered function overload: its handler, the argument types it expects, and the owning
    /// client.
    /// </summary>
    public class FUNCTION_INSTANCE
    {
        public CCpClient pSrvPasskey;
        public CP_FUNCTIONHANDLER subroutineAddr;
        public System.Type[] argList;
    };
    
    public class CP_CLASSTBLENTRY
    {
        public CCpClient pSrvPasskey;
    };

    /// <summary>
    /// Base for the values the processor handles; handlers receive and return OBJ_BASECLASS, and
    /// subclasses supply array data and duplication.
    /// </summary>
    public abstract class OBJ_BASECLASS
    {
        public byte classId = 0;
        public byte tagValue = 0;

        public abstract void OBJOP_GETARRAYDATA(out double[] dArray);
        public abstract void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate);

        /// <summary>
        /// The default shape is one index with base 0 and dimension 1, stored as the pair 0, 1,
        /// which matches the one-element array that OBJ_SCALAR returns from OBJOP_GETARRAYDATA.
        /// </summary>
        public virtual void OBJOP_GETARRAYDIM(out int plNumIndices, out int[] plBasesAndDimensionalities)
        {
            plNumIndices = 1;
            plBasesAndDimensionalities = new int[2];
            plBasesAndDimensionalities[0] = 0;
            plBasesAndDimensionalities[1] = 1;
        }

        /// <summary>
        /// Parameter numbers are 1-based: a = 1 reads argv[0], and a = 0 gives index -1 and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static OBJ_BASECLASS CP_PARAM(OBJ_BASECLASS[] argv, ushort a)
        {
            return (argv[(a) - 1]);
        }

        /// <summary>
        /// The base class has no properties: get returns null and put ignores the value.
        /// </summary>
        public virtual OBJ_BASECLASS OBJOP_GETPROPERTY(string propertyName)
        {
            return null;
        }

        public virtual void OBJOP_PUTPROPERTY(string propertyName, OBJ_BASECLASS propertyValue)
        {
            return;
        }
    };

    /// <summary>
    /// Wraps one double that is written only in scalr_Create, so every operation builds a new
    /// object and operands are never changed.
    /// </summary>
    public class OBJ_SCALAR : OBJ_BASECLASS
    {
        /// <summary>
        /// Operation codes understood by DoScalarBinOp.
        /// </summary>
        public const ushort CPOBJSCALAR_ADD = 0;
        public const ushort CPOBJSCALAR_SUBTRACT = 1;
        public const ushort CPOBJSCALAR_MULTIPLY = 2;
        public const ushort CPOBJSCALAR_DIVIDE = 3;

        private double dValue;

        public OBJ_SCALAR()
        {
        }

        public static String sdf()
        {
            return "SCALAR";
        }

        /// <summary>
        /// Formats with the current culture, so 1.5 can print as "1,5", while Lex parses numbers
        /// with the invariant culture.
        /// </summary>
        public override string ToString()
        {
            return dValue.ToString();
        }

        protected static void scalr_Create(out OBJ_SCALAR scalarObj, double value)
        {
            scalarObj = new OBJ_SCALAR();
            scalarObj.dValue = value;
        }

        /// <summary>
        /// The cast throws InvalidCastException when the operand is not an OBJ_SCALAR; every
        /// handler below casts the same way.
        /// </summary>
        public static void scalr_Negate(CCpClient pCpClient, OBJ_BASECLASS operand, out OBJ_BASECLASS ppResult)
        {
            double dNeg = -(((OBJ_SCALAR)operand).dValue);

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dNeg);
            ppResult = localResult;
        }

        /// <summary>
        /// Only a value equal to 0.0, which includes -0.0, becomes 1.0; any other value, NaN
        /// included, becomes 0.0.
        /// </summary>
        public static void scalr_Not(CCpClient pCpClient, OBJ_BASECLASS operand, out OBJ_BASECLASS ppResult)
        {
            double dNot = ((OBJ_SCALAR)operand).dValue == 0.0 ? 1.0 : 0.0;

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dNot);
            ppResult = localResult;
        }

        /// <summary>
        /// Comparisons yield 1.0 or 0.0; with a NaN operand every ordered comparison and Equal give
        /// 0.0, while NotEqual gives 1.0.
        /// </summary>
        public  static void scalr_GreaterEq(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            double dRes = ((OBJ_SCALAR)operand1).dValue >= ((OBJ_SCALAR)operand2).dValue ? 1.0 : 0.0;

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dRes);
            ppResult = localResult;
        }

        /// <summary>
        /// An unknown operation code leaves the result at 0.
        /// </summary>
        protected static void DoScalarBinOp(double dLeft, double dRight, out double dResult, ushort usOperation)
        {
            dResult = 0;

            switch (usOperation)
            {
                case CPOBJSCALAR_ADD:
                    dResult = dLeft + dRight;
                    break;

                case CPOBJSCALAR_SUBTRACT:
                    dResult = dLeft - dRight;
                    break;

                case CPOBJSCALAR_MULTIPLY:
                    dResult = dLeft * dRight;
                    break;

                case CPOBJSCALAR_DIVIDE:
                    dResult = dLeft / dRight;
                    break;

                default:
                    break;
            }
        }
        
        public  static void scalr_Add(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            ppResult = null;
            
            double dLeft = ((OBJ_SCALAR)operand1).dValue;
            double dRight = ((OBJ_SCALAR)operand2).dValue;
            double dResult;
            OBJ_SCALAR localResult;
            
            DoScalarBinOp(dLeft, dRight, out dResult, CPOBJSCALAR_ADD);

            scalr_Create(out localResult, dResult);
            ppResult = localResult;
        }

        public static void scalr_Subtract(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            ppResult = null;

            double dLeft = ((OBJ_SCALAR)operand1).dValue;
            double dRight = ((OBJ_SCALAR)operand2).dValue;
            double dResult;
            OBJ_SCALAR localResult;

            DoScalarBinOp(dLeft, dRight, out dResult, CPOBJSCALAR_SUBTRACT);

            scalr_Create(out localResult, dResult);
            ppResult = localResult;
        }

        public static void scalr_Multiply(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            ppResult = null;

            double dLeft = ((OBJ_SCALAR)operand1).dValue;
            double dRight = ((OBJ_SCALAR)operand2).dValue;
            double dResult;
            OBJ_SCALAR localResult;

            DoScalarBinOp(dLeft, dRight, out dResult, CPOBJSCALAR_MULTIPLY);

            scalr_Create(out localResult, dResult);
            ppResult = localResult;
        }

        public static void scalr_Divide(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            ppResult = null;

            double dLeft = ((OBJ_SCALAR)operand1).dValue;
            double dRight = ((OBJ_SCALAR)operand2).dValue;
            double dResult;
            OBJ_SCALAR localResult;
            
            // This check runs before DoScalarBinOp, so x / 0 raises an error instead of producing
            // infinity, and -0.0 compares equal to 0.0 and is rejected too. Overflow is not
            // checked: 1e308 / 1e-10 still gives infinity.
            if (dRight == 0.0)
                throw new CommandProcessorException("ERR_CP_DIVIDE_BY_ZERO", "Divide by zero");

            DoScalarBinOp(dLeft, dRight, out dResult, CPOBJSCALAR_DIVIDE);

            scalr_Create(out localResult, dResult);
            ppResult = localResult;
        }

        public  static void scalr_Less(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            double dRes = ((OBJ_SCALAR)operand1).dValue < ((OBJ_SCALAR)operand2).dValue ? 1.0 : 0.0;

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dRes);
            ppResult = localResult;
        }

        public static void scalr_Greater(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            double dRes = ((OBJ_SCALAR)operand1).dValue > ((OBJ_SCALAR)operand2).dValue ? 1.0 : 0.0;

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dRes);
            ppResult = localResult;
        }

        public static void scalr_LessEq(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            double dRes = ((OBJ_SCALAR)operand1).dValue <= ((OBJ_SCALAR)operand2).dValue ? 1.0 : 0.0;

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dRes);
            ppResult = localResult;
        }

        public static void scalr_NotEqual(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            double dRes = ((OBJ_SCALAR)operand1).dValue != ((OBJ_SCALAR)operand2).dValue ? 1.0 : 0.0;

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dRes);
            ppResult = localResult;
        }

        public static void scalr_Equal(CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult)
        {
            double dRes = ((OBJ_SCALAR)operand1).dValue == ((OBJ_SCALAR)operand2).dValue ? 1.0 : 0.0;

            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dRes);
            ppResult = localResult;
        }

        public static double CP_SCALARPARAM(OBJ_BASECLASS[] argv, ushort a)
        {  
            return (((OBJ_SCALAR)(argv[(a) - 1])).dValue);
        }

        /// <summary>
        /// Returns b when the slot holds null, so argv = {null}, a = 1, b = 5 gives 5; a non-null
        /// slot that is not a scalar still throws on the cast.
        /// </summary>
        public static double CP_SCALARPARAMDEFAULT(OBJ_BASECLASS[] argv, ushort a, double b)
        { 
            return (argv[(a) - 1] == null ? b : ((OBJ_SCALAR)(argv[(a) - 1])).dValue);
        }

        public double Value
        {
            get { return dValue; }
        }

        /// <summary>
        /// A scalar exposes its value as a one-element array.
        /// </summary>
        public override void OBJOP_GETARRAYDATA(out double[] dArray)
        {
            dArray = new double[1];

            dArray[0] = dValue;
        }

        /// <summary>
        /// Public way to build a scalar, since scalr_Create is protected.
        /// </summary>
        public static void OBJOP_CREATE(double dValue, out OBJ_SCALAR p2)
        {
            scalr_Create(out p2, dValue);
        }

        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            OBJ_SCALAR localResult;
            scalr_Create(out localResult, dValue);
            pDuplicate = localResult;
        }

        /// <summary>
        /// Returns "Scalar", while sdf returns the upper-case "SCALAR".
        /// </summary>
        public static String OBJOP_GETCLASS()
        {
            return "Scalar";
        }
    }

    /// <summary>
    /// Carries a variable's name and its new value, both as strings.
    /// </summary>
    public class CPVariableChangedEventArgs : EventArgs
    {
        private string name;
        private string newValue;

        public CPVariableChangedEventArgs(string name, string newValue)
        {
            this.name = name;
            this.newValue = newValue;
        }

        public string GetVariableName()
        {
            return name;
        }

        public string GetVariableValue()
        {
            return newValue;
        }
    }
    
    /// <summary>
    /// Mutable holder for what was resolved for one line: its match code, macro, command entry and
    /// keyword.
    /// </summary>
    public class CPMAIN_EXECLINEINFO
    {
        private CPMatchCode matchCode;
        private CP_MACRO mac;
        private CP_CMDENTRY cmdEntry;
        private String keywd;

        public CPMatchCode MatchCode
        {
            get { return matchCode; }
            set { matchCode = value; }
        }

        public CP_MACRO Mac
        {
            get { return mac; }
            set { mac = value; }
        }

        public CP_CMDENTRY CmdEntry
        {
            get { return cmdEntry; }
            set { cmdEntry = value; }
        }

        public String Keywd
        {
            get { return keywd; }
            set { keywd = value; }
        }
    }

    /// <summary>
    /// Carries the requested InterruptAction together with an assignment string.
    /// </summary>
    public class CPInterruptEventArgs : EventArgs
    {
        private InterruptAction iInterruptAction;
        private string myVarAssign;

        public CPInterruptEventArgs(InterruptAction iInterruptAction, string myVarAssign)
        {
            this.iInterruptAction = iInterruptAction;
            this.myVarAssign = myVarAssign;
        }

        public InterruptAction GetInterruptAction()
        {
            return iInterruptAction;
        }

        public string GetVarAssign()
        {
            return myVarAssign;
        }
    }
}
