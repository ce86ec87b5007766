/*
 * Keeps the chain of running macro records as a stack, with a cached reference to the current
 * record and a running flag. Push makes the pushed entry both stack top and cached record, so
 * edits to either reach the same object. Pop re-caches the next entry down or, when none is left,
 * resets the cached record. Most getters read the cached record rather than calling Peek.
 */
using System;
using System.Collections.Generic;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class CMacStack: Stack<CP_MAC_STK_ENTRY>
    {
         /// <summary>
         /// Set true by Push and cleared by ResetMacroGlobals; SaveStateToStack does nothing while
         /// it is false.
         /// </summary>
         protected Boolean m_fInMac;                              /* Macro is running.  Stashed in cp globals struct.             */
         public CP_MAC_STK_ENTRY m_TopOfMacroStack;        // stashed to avoid stack push/pop in typical situation where it is accessed.
         public CMacStack()
         {
             // Created before any push so IsEmpty and the getters have an object to read on a new
             // stack; it is not itself on the stack.
             m_TopOfMacroStack = new CP_MAC_STK_ENTRY();
             // Initialize the globals
             ResetMacroGlobals(false);
         }


        /// <summary>
        /// Overwrites fields on the cached object in place rather than replacing it, so if that
        /// object is a popped entry, its fields change too.
        /// </summary>
        protected void ResetMacroGlobals(bool usLocalEcho)
        {
            m_fInMac = false;
            m_TopOfMacroStack.idMacro = null;
            m_TopOfMacroStack.OnErrOffset = 65535;
            m_TopOfMacroStack.LocalEcho = usLocalEcho;
            m_TopOfMacroStack.pLocalSymbols = null;
            m_TopOfMacroStack.pPbnParameters = null;
            // more and more this state is stored on the stack. Initializing with zero for now.
            m_TopOfMacroStack.nextLineOffset = 0;  
            m_TopOfMacroStack.currentLineOffset = 0;
        }

        /// <summary>
        /// Hides Stack.Push, so every push here also sets the running flag and cache; calls made
        /// through a Stack&lt;CP_MAC_STK_ENTRY&gt; reference skip both.
        /// </summary>
        new public void Push(CP_MAC_STK_ENTRY pEntry)
        {
            base.Push(pEntry);
            m_fInMac = true;
            m_TopOfMacroStack = pEntry;
        }


        /// <summary>
        /// Popping an empty stack only resets the cache. Example: with A at the bottom and B on
        /// top, Pop caches A; a second Pop finds nothing left and resets with the given echo flag.
        /// </summary>
        public void Pop(bool usLocalEcho)
        {
            CP_MAC_STK_ENTRY pNextTop = null;

            if (0 < this.Count)
            {
                base.Pop();
            }

            if (0 < this.Count)
            {
                pNextTop = Peek();
            }

            if (null != pNextTop)
            {
                m_TopOfMacroStack = pNextTop;
            }
            else
                ResetMacroGlobals(usLocalEcho);
        }

        public void Empty(bool fEchoParam)
        {
            Clear();
            ResetMacroGlobals(fEchoParam);
        }

        /// <summary>
        /// Returns null and resets the cache with echo off whenever IsEmpty holds, even if Count is
        /// not zero.
        /// </summary>
        public void GetTop(out CP_MAC_STK_ENTRY pTop)
        {
            if (IsEmpty())
            {
                ResetMacroGlobals(false);
                pTop = null;
                return;
            }
            pTop = m_TopOfMacroStack;
            return;
        }

        public void SetTop(CP_MAC_STK_ENTRY pTop)
        {
            if (!(IsEmpty()))
            {
                m_TopOfMacroStack = pTop;
                return;
            }
        }

        /// <summary>
        /// Emptiness is judged by the cached record, not by Count: a stack holding entries still
        /// counts as empty when the cached idMacro is null.
        /// </summary>
        public bool IsEmpty()
        {
            if (null == m_TopOfMacroStack)
                return true;
            return (null == m_TopOfMacroStack.idMacro);
        }

        /// <summary>
        /// Copies the line offsets from the cached record onto Peek's entry; this changes anything
        /// only when SetTop has cached an object other than the stack top.
        /// </summary>
        public void SaveStateToStack()
        {
            if (!m_fInMac)
                return;

            CP_MAC_STK_ENTRY pStackTop = Peek(); 
            pStackTop.nextLineOffset = m_TopOfMacroStack.nextLineOffset;
            pStackTop.currentLineOffset = m_TopOfMacroStack.currentLineOffset;
            return;
        }

         /*
          * are we reentering a macro?
          */
        public bool IsMacroOnStack(MACSP_MACRO_HDR idMacro)
        {
            foreach (CP_MAC_STK_ENTRY pEntry in this)
            {
                if (pEntry.idMacro == idMacro)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetLocalEchoFlag( bool fLocalEcho)
        {
            if (!(IsEmpty()))
            {
                CP_MAC_STK_ENTRY pStackTop = Peek(); 
                
                pStackTop.LocalEcho = fLocalEcho;
            }
            m_TopOfMacroStack.LocalEcho = (fLocalEcho == true ? true : false);
        }

        /// <summary>
        /// Needs a non-empty stack, since Peek throws InvalidOperationException on an empty one;
        /// SetOnErrorOffset has the same requirement.
        /// </summary>
        public void SetLocalSymTab(CSymbolTable pLocalSymTab)
        {
            CP_MAC_STK_ENTRY pStackTop = Peek(); 
            pStackTop.pLocalSymbols = pLocalSymTab;
            m_TopOfMacroStack.pLocalSymbols = pLocalSymTab;
        }
        
        public void SetOnErrorOffset(ushort usOnErrorOffset)
        {
            CP_MAC_STK_ENTRY pStackTop = Peek();
            pStackTop.OnErrOffset = usOnErrorOffset;
            m_TopOfMacroStack.OnErrOffset = usOnErrorOffset;
        }
       

        /// <summary>
        /// Ignores its argument and always returns 0.
        /// </summary>
        public static ushort GetFirstLineOffset(CP_MAC_STK_ENTRY pAR)
        {
            return 0;
        }

        public static ushort GetCurrentLineOffset(CP_MAC_STK_ENTRY pAR)
        {
            return pAR.currentLineOffset;
        }

        public static void SetNextLineOffset(CP_MAC_STK_ENTRY pAR, ushort offset)
        {
            pAR.nextLineOffset = offset;
        }

        public void SetRunningState(bool fInMac)
        {
            m_fInMac = fInMac;
        }

        public bool GetRunningState()
        {
            return(m_fInMac);
        }

        public MACSP_MACRO_HDR GetTopMacro()
        {
            return(m_TopOfMacroStack.idMacro );
        }

        public bool GetLocalEchoFlag()
        {
            return(m_TopOfMacroStack.LocalEcho );
        }

        public ushort GetOnErrorOffset()
        {
            return(m_TopOfMacroStack.OnErrOffset );
        }

        public ushort GetCurrentLineOffset()
        {
            return( m_TopOfMacroStack.currentLineOffset );
        }

        public CPbnList GetPassByNameSymTab()
        {
            return (m_TopOfMacroStack.pPbnParameters );
        }

        public CSymbolTable GetLocalSymTab()
        {
            return( m_TopOfMacroStack.pLocalSymbols );
        }
     }
}
