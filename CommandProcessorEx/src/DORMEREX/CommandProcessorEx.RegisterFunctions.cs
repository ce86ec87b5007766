/*
 * Registers the script functions available through a CommandProcessor: a static method takes the
 * client's processor from its m_pCP field and calls AddFunction once per function. Each call binds
 * a name to a CP_FUNCTIONHANDLER delegate wrapping a handler of this partial class, gives the
 * ordered argument types as an array of OBJ_ types, and passes the same client object along. Names
 * shared by several calls (the assignment and selector names held in g_AssignmentFunc and
 * g_SelectorFunc, and NUM) are registered once per argument signature, each with its own handler.
 */
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using CommandProcessorEx;
using System;
using System.Windows.Forms;

namespace DORMEREX
{
    public partial class CommandProcessorEx : IDisposable
    {
        /// <summary>
        /// Static, so it keeps no instance state; everything it needs comes from cpClient, whose
        /// m_pCP processor receives the registrations and which is itself passed to every
        /// AddFunction call as the final argument. Calling it twice on the same client issues every
        /// AddFunction call again, and what happens to a repeated name and signature is decided by
        /// AddFunction.
        /// </summary>
        private static void RegisterFunctions(CCpClient cpClient)
        {
            //Register new functions
            CommandProcessor cp = cpClient.m_pCP;
            // Three registrations share g_AssignmentFunc and differ only in handler and type list.
            // In each list the first type matches the element type of the container after it
            // (OBJ_SCALAR with OBJ_SCALARARRAY, OBJ_STRING with OBJ_STRINGARRAY), and the
            // container is followed by OBJ_SCALAR arguments.
            cp.AddFunction(g_AssignmentFunc, new CP_FUNCTIONHANDLER(ScalarArrayEltAssign), new System.Type[] 
                { typeof(OBJ_SCALAR), typeof(OBJ_SCALARARRAY), typeof(OBJ_SCALAR) }, cpClient);

            // The matrix form is the scalar array form with one more trailing OBJ_SCALAR, so it
            // takes four arguments instead of three.
            cp.AddFunction(g_AssignmentFunc, new CP_FUNCTIONHANDLER(ScalarMatrixEltAssign), new System.Type[] 
                { typeof(OBJ_SCALAR), typeof(OBJ_SCALARMATRIX), typeof(OBJ_SCALAR), typeof(OBJ_SCALAR) }, cpClient);

            // No assignment signature here uses OBJ_RANGE, so a range shows up only in the
            // selector list below.
            cp.AddFunction(g_AssignmentFunc, new CP_FUNCTIONHANDLER(StringArrayEltAssign), new System.Type[] 
                { typeof(OBJ_STRING), typeof(OBJ_STRINGARRAY), typeof(OBJ_SCALAR) }, cpClient);

            // The selector registrations put the object being selected from first and its index
            // arguments after it: one OBJ_SCALAR for a string or an array, two for
            // OBJ_SCALARMATRIX.
            cp.AddFunction(g_SelectorFunc, new CP_FUNCTIONHANDLER(StringScalarSelect), new System.Type[]
                { typeof(OBJ_STRING), typeof(OBJ_SCALAR) }, cpClient);

            cp.AddFunction(g_SelectorFunc, new CP_FUNCTIONHANDLER(ScalarArrayScalarSelect), new System.Type[]
                { typeof(OBJ_SCALARARRAY), typeof(OBJ_SCALAR) }, cpClient);

            cp.AddFunction(g_SelectorFunc, new CP_FUNCTIONHANDLER(ScalarMatrixScalarSelect), new System.Type[]
                { typeof(OBJ_SCALARMATRIX), typeof(OBJ_SCALAR), typeof(OBJ_SCALAR) }, cpClient);

            cp.AddFunction(g_SelectorFunc, new CP_FUNCTIONHANDLER(StringArrayScalarSelect), new System.Type[]
                { typeof(OBJ_STRINGARRAY), typeof(OBJ_SCALAR) }, cpClient);

            // The only selector that takes OBJ_RANGE in place of a scalar index, and it is
            // registered for OBJ_STRING alone.
            cp.AddFunction(g_SelectorFunc, new CP_FUNCTIONHANDLER(StringRangeSelect), new System.Type[]
                { typeof(OBJ_STRING), typeof(OBJ_RANGE) }, cpClient);

            // ABC functions
            cp.AddFunction("_$", new CP_FUNCTIONHANDLER(corecp_function__Dolr), new System.Type[] {typeof(OBJ_SCALAR), typeof(OBJ_STRING)}, cpClient);   // Dolr!
            // From here on the names are literal strings; each name ending in "$" is wired to a
            // handler whose name ends in Dolr, such as CHR$ to corecp_function_chrDolr, while
            // names without "$" use handlers without it.
            cp.AddFunction("ABS", new CP_FUNCTIONHANDLER(corecp_function_abs), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            // ARRAYSTAT takes a whole OBJ_SCALARARRAY plus a scalar; it is one of the few literal
            // names whose signature accepts a container.
            cp.AddFunction("ARRAYSTAT", new CP_FUNCTIONHANDLER(corecp_function_arraystat), new System.Type[] {typeof(OBJ_SCALARARRAY), typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("ASC", new CP_FUNCTIONHANDLER(corecp_function_asc), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("BIT_AND", new CP_FUNCTIONHANDLER(corecp_function_bit_and), new System.Type[] {typeof(OBJ_SCALAR), typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("BYTELEN", new CP_FUNCTIONHANDLER(corecp_function_bytelen), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("CEIL", new CP_FUNCTIONHANDLER(corecp_function_ceil), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("CHECK", new CP_FUNCTIONHANDLER(corecp_function_check), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("CHR$", new CP_FUNCTIONHANDLER(corecp_function_chrDolr), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            // COLS and ROWS accept only OBJ_SCALARMATRIX and use the ScalarMatrix handlers rather
            // than corecp_function_ ones.
            cp.AddFunction("COLS", new CP_FUNCTIONHANDLER(ScalarMatrixCols), new System.Type[] {typeof(OBJ_SCALARMATRIX)}, cpClient);
            // An empty Type array registers a function that takes no arguments; CPTITLE$, DATE$,
            // DATE4$, GETCWD$, MTIME, TIME, TIME$ and VERSION$ are all registered this way.
            cp.AddFunction("CPTITLE$", new CP_FUNCTIONHANDLER(corecp_function_cptitleDolr), new System.Type[] {}, cpClient);
            cp.AddFunction("DATE$", new CP_FUNCTIONHANDLER(corecp_function_dateDolr), new System.Type[] {}, cpClient);
            cp.AddFunction("DATE4$", new CP_FUNCTIONHANDLER(corecp_function_date4Dolr), new System.Type[] {}, cpClient);
            cp.AddFunction("EOF", new CP_FUNCTIONHANDLER(corecp_function_eof), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("EXEC", new CP_FUNCTIONHANDLER(corecp_function_exec), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("EXP", new CP_FUNCTIONHANDLER(corecp_function_exp), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("EQSTR", new CP_FUNCTIONHANDLER(corecp_function_eqstr), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("FILEATTRIBUTES$", new CP_FUNCTIONHANDLER(corecp_function_fileattributesDolr), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("FILESTAT", new CP_FUNCTIONHANDLER(corecp_function_filestat), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("FINDCLOSE", new CP_FUNCTIONHANDLER(corecp_function_findclose), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            // FINDFIRSTFILE takes three strings, while FINDNEXTFILE and FINDCLOSE take an
            // OBJ_SCALAR as their first argument, the same leading type that EOF and ISOPEN take.
            cp.AddFunction("FINDFIRSTFILE", new CP_FUNCTIONHANDLER(corecp_function_findfirstfile), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("FINDNEXTFILE", new CP_FUNCTIONHANDLER(corecp_function_findnextfile), new System.Type[] {typeof(OBJ_SCALAR), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("FLOOR", new CP_FUNCTIONHANDLER(corecp_function_floor), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("FREESPACE", new CP_FUNCTIONHANDLER(corecp_function_freespace), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("GETCWD$", new CP_FUNCTIONHANDLER(corecp_function_getcwdDolr), new System.Type[] {}, cpClient);
            // GETINIINT and GETINISTRING$ share a three-string signature, INISTRFORINT$ swaps the
            // last string for a scalar, and SETINISTRING takes four strings.
            cp.AddFunction("GETINIINT", new CP_FUNCTIONHANDLER(corecp_function_getiniint), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("GETINISTRING$", new CP_FUNCTIONHANDLER(corecp_function_getinistringDolr), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("INISTRFORINT$", new CP_FUNCTIONHANDLER(corecp_function_inistrforintDolr), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("INSTR", new CP_FUNCTIONHANDLER(corecp_function_instr), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("ISOPEN", new CP_FUNCTIONHANDLER(corecp_function_isopen), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("LEN", new CP_FUNCTIONHANDLER(corecp_function_len), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("LN", new CP_FUNCTIONHANDLER(corecp_function_ln), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("LOG", new CP_FUNCTIONHANDLER(corecp_function_log), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("LOWER$", new CP_FUNCTIONHANDLER(corecp_function_lowerDolr), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("MOD", new CP_FUNCTIONHANDLER(corecp_function_mod), new System.Type[] {typeof(OBJ_SCALAR), typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("MTIME", new CP_FUNCTIONHANDLER(corecp_function_mtime), new System.Type[] {}, cpClient);
            // NUM is registered four times, once for each of OBJ_SCALAR, OBJ_SCALARARRAY,
            // OBJ_STRING and OBJ_STRINGARRAY, each with its own handler; an argument of any other
            // type, such as OBJ_SCALARMATRIX, matches none of these four signatures.
            cp.AddFunction("NUM", new CP_FUNCTIONHANDLER(ScalarNum), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("NUM", new CP_FUNCTIONHANDLER(ScalarArrayNum), new System.Type[] {typeof(OBJ_SCALARARRAY)}, cpClient);
            cp.AddFunction("NUM", new CP_FUNCTIONHANDLER(StringNum), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("NUM", new CP_FUNCTIONHANDLER(StringArrayNum), new System.Type[] {typeof(OBJ_STRINGARRAY)}, cpClient);
            cp.AddFunction("REVERSEINSTR", new CP_FUNCTIONHANDLER(corecp_function_reverseinstr), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("ROUND", new CP_FUNCTIONHANDLER(corecp_function_round), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("ROWS", new CP_FUNCTIONHANDLER(ScalarMatrixRows), new System.Type[] {typeof(OBJ_SCALARMATRIX)}, cpClient);
            cp.AddFunction("SETINISTRING", new CP_FUNCTIONHANDLER(corecp_function_setinistring), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("SQR", new CP_FUNCTIONHANDLER(corecp_function_sqr), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("SQRT", new CP_FUNCTIONHANDLER(corecp_function_sqrt), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("STRCMP", new CP_FUNCTIONHANDLER(corecp_function_strcmp), new System.Type[] {typeof(OBJ_STRING), typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("TIME", new CP_FUNCTIONHANDLER(corecp_function_time), new System.Type[] {}, cpClient);
            cp.AddFunction("TIME$", new CP_FUNCTIONHANDLER(corecp_function_timeDolr), new System.Type[] {}, cpClient);
            cp.AddFunction("TRUNC", new CP_FUNCTIONHANDLER(corecp_function_trunc), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            cp.AddFunction("UPPER$", new CP_FUNCTIONHANDLER(corecp_function_upperDolr), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("VAL", new CP_FUNCTIONHANDLER(corecp_function_val), new System.Type[] {typeof(OBJ_STRING)}, cpClient);
            cp.AddFunction("VAL$", new CP_FUNCTIONHANDLER(corecp_function_valDolr), new System.Type[] {typeof(OBJ_SCALAR)}, cpClient);
            // VERSION$ is the last registration; a function that has no AddFunction call in this
            // method with a matching name and Type array is not registered by it.
            cp.AddFunction("VERSION$", new CP_FUNCTIONHANDLER(corecp_function_versionDolr), new System.Type[] {}, cpClient);
        }
    }
}
