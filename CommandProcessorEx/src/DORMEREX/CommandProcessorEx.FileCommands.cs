/*
 * Implements the command processor's file and directory verbs and functions: closing numbered
 * files, testing whether a file is open or at end of stream, making and removing directories,
 * renaming, deleting and copying paths, and reading a string variable from the user or from an
 * open file. Open files are looked up by number in the client's m_pOpenFileList, which
 * corecp_command_close, corecp_function_isopen, corecp_function_eof and GetFileInfo all read or
 * change. Delete and copy each run a public entry point that validates arguments and the optional
 * DONTASK flag, then a private worker that checks whether the path is a directory or a file and
 * confirms with a message box before acting. Failures are raised as CommandProcessorException with
 * a resource key and formatted text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Agilent.MassSpectrometry.MSDChem;
using Agilent.MassSpectrometry;
using CommandProcessorEx;
using Properties = CommandProcessorEx.Properties;

namespace DORMEREX
{
	public partial class CommandProcessorEx : IDisposable
    {
        #region Corecp_command_*
        public static void corecp_command_close(CCpClient pCpClient, string strCommandLine)
		{
			double	dbl = 0;
			CP_OPENFILE	cpf;
			CommandProcessorEx pClient = (CommandProcessorEx) pCpClient.m_dwData;
			Parse	proparse = new Parse(pCpClient);
			
			// The tokenizer is primed with GetToken before each test; Advance consumes the current
			// token, so the first Advance here drops the command verb and the next GetToken
			// exposes the first argument.
			proparse.SetInputLine( strCommandLine );
			proparse.GetToken( );
			proparse.Advance( );		// Skip verb
			proparse.GetToken( );
			
			// A bare close with no arguments disposes every entry and empties the open file list.
			if( LEX_TYPE.TOK_EOLN == proparse.CurrTokenType() )
			{
				foreach( CP_OPENFILE openFile in pClient.m_pOpenFileList.Values )
					openFile.Dispose( );
				pClient.m_pOpenFileList.Clear( );
				return;
			}

			while(true)
			{
				// Each file number must be preceded by '#', as in "CLOSE #1, #2".
				if( LEX_TYPE.POUND != proparse.CurrTokenType() )
				{
					throw new CommandProcessorException(
						"ERR_CP_CLOSE_SYNTAX", Properties.Resources.ERR_CP_CLOSE_SYNTAX );
				}

				proparse.Advance( );

				// The file number may be any scalar expression, not just a literal.
				proparse.ScalarExprAnalyze( out dbl );

				CheckFileNumber( dbl );

				// Math.Round maps a fractional number to the nearest integer, so 2.6 closes file
				// 3; midpoint values round to even, so 2.5 closes file 2.
				int fileno = (int) Math.Round( dbl );

				pClient.m_pOpenFileList.TryGetValue(fileno, out cpf);

				// Closing a number that is not open only posts a warning, so the remaining numbers
				// in the list are still processed.
				if( cpf == null )
				{
					String msg = String.Format(Properties.Resources.IDS_WARNING_CP_FILE_IS_NOT_OPEN,
						fileno);
					pCpClient.m_pCP.PutMsg( CPMessageType.MESSAGE, msg );
				}
				else
				{
					// The entry is removed from the list before it is disposed.
					pClient.m_pOpenFileList.Remove( fileno );
					cpf.Dispose( );
				}

				proparse.GetToken( );
				
				if( LEX_TYPE.TOK_EOLN == proparse.CurrTokenType() )
					break;
				// Between file numbers the separator token is a comma; the loop then expects the
				// next '#'.
				if( LEX_TYPE.COMMA != proparse.CurrTokenType() )
				{
					throw new CommandProcessorException(
						"ERR_CP_CLOSE_SYNTAX", Properties.Resources.ERR_CP_CLOSE_SYNTAX );
				}

				proparse.Advance( );
				proparse.GetToken( );
			}
		} //  corecp_command_close

		/// <summary>
		/// Returns scalar 1 when the file number in argument 1 has an entry in the open file list
		/// and 0 otherwise; the number is truncated by the cast, so 2.9 tests file 2.
		/// </summary>
		public static void corecp_function_isopen(
			CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
		{
			CP_OPENFILE	cpf;
			double dbl,bvalue;

			CommandProcessorEx pClient = (CommandProcessorEx) pCpClient.m_dwData;
			dbl = OBJ_SCALAR.CP_SCALARPARAM( args, 1 );

			CheckFileNumber( dbl );
			int fileno = (int) dbl;

			pClient.m_pOpenFileList.TryGetValue(fileno, out cpf);

			if( cpf != null )
			{
				bvalue = 1;
			}
			else
			{
				bvalue = 0;
			}

            OBJ_SCALAR pres = null;
            OBJ_SCALAR.OBJOP_CREATE(bvalue, out pres);
			ppResult = pres;
		} // corecp_function_isopen

		/// <summary>
		/// Creates the directory named by argument 1 after resolving it to a full path; an existing
		/// directory returns quietly with no message.
		/// </summary>
		public static void corecp_command_mkdir(
			CCpClient pCpClient, OBJ_BASECLASS[] args)
		{
			String pszDir;
			String psz = String.Empty;

			pszDir = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 1, psz );

			pszDir = Path.GetFullPath( pszDir );

			if(Directory.Exists(pszDir))
				return;

			try
			{
				Directory.CreateDirectory( pszDir );
			}
			catch (IOException )
			{
				throw new CommandProcessorException(
					"ERR_CP_UNABLE_TO_CREATE", String.Format(Properties.Resources.ERR_CP_UNABLE_TO_CREATE, pszDir) );
			}
			
			String msg = String.Format(Properties.Resources.IDS_CP_DIR_MADE, pszDir);
			pCpClient.m_pCP.PutMsg( CPMessageType.MESSAGE, msg );
			return;
		} // corecp_command_mkdir

		/// <summary>
		/// Removes the directory named by argument 1, but only while a macro is running.
		/// </summary>
		public static void corecp_command_rmdir(
			CCpClient pCpClient, OBJ_BASECLASS[] args)
		{
			String pszDir;
			CommandProcessor pCP = pCpClient.m_pCP;
			
			if( ! pCP.IsMacroRunning( ) )
			{
				throw new CommandProcessorException(
					"ERR_CP_MACRO_ONLY", Properties.Resources.ERR_CP_MACRO_ONLY );
			}

			pszDir = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 1, String.Empty );
			
			var ne = false;

			// A missing argument and a failed delete share one error, ERR_CP_INVALID_OR_NOT_MT.
			if( String.Empty.Length == pszDir.Length )
			{
				ne = true;
			}
			else
			{
				pszDir = Path.GetFullPath( pszDir );

				try
				{
					// The non-recursive Directory.Delete raises IOException for a directory that
					// still has contents, which sets ne and reports the same error as an empty
					// name.
					Directory.Delete( pszDir );
				}
				catch(System.IO.IOException )
				{
					ne = true;
				}

			}

		    String msg;
			if( ne )
			{
				throw new CommandProcessorException(
					"ERR_CP_INVALID_OR_NOT_MT", String.Format(Properties.Resources.ERR_CP_INVALID_OR_NOT_MT, pszDir) );
			}
			else
			{
				msg = String.Format(Properties.Resources.IDS_CP_DIR_GONE, pszDir);
				pCP.PutMsg( CPMessageType.MESSAGE, msg );
			}

			return;
		} // corecp_command_rmdir

		/// <summary>
		/// Compared case-insensitively with the optional last argument of rename, delete and copy
		/// to suppress confirmation prompts.
		/// </summary>
		const String	cszDontAsk = "DONTASK";

		/// <summary>
		/// Moves argument 1 to argument 2, both resolved to full paths; argument 3 may be DONTASK.
		/// </summary>
		public static void corecp_command_rename(
			CCpClient pCpClient, OBJ_BASECLASS[] args)
		{
			String pszDst, pszSrc, pszDontAsk;

			var pCP = pCpClient.m_pCP;
		    
			if( ! pCP.IsMacroRunning( ) )
			{
				throw new CommandProcessorException(
					"ERR_CP_MACRO_ONLY", Properties.Resources.ERR_CP_MACRO_ONLY );
			}
			var ne = false;
			pszSrc = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 1, String.Empty );

			if( String.Empty.Length == pszSrc.Length )
			{
				ne = true;
			}
			else
			{

				pszSrc = Path.GetFullPath( pszSrc );
				ne = ( 0 == pszSrc.Length );
			}

			if( ne )
			{
				throw new CommandProcessorException(
					"ERR_CP_MUST_GIVE_FILENAME", Properties.Resources.ERR_CP_MUST_GIVE_FILENAME );
			}


			pszDst = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 2, String.Empty );
			ne = false;
			if( String.Empty.Length == pszDst.Length )
			{
				ne = true;
			}
			else
			{
				pszDst = Path.GetFullPath( pszDst );
				ne = ( 0 == pszDst.Length );

			}

			if( ne )
			{
				throw new CommandProcessorException(
					"ERR_CP_MUST_GIVE_FILENAME", Properties.Resources.ERR_CP_MUST_GIVE_FILENAME );
			}


			bool bask = true;
			pszDontAsk = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 3, String.Empty );
			if( String.Empty.Length != pszDontAsk.Length )
			{
				if( 0 == String.Compare( cszDontAsk,
					pszDontAsk, true ) )
				{
					bask = false;
				}
			}


			// An existing destination file is deleted first only under DONTASK; otherwise it
			// stays, File.Move raises IOException, and ERR_CP_DUP_OR_MISSING is reported.
			if( File.Exists(pszSrc) && File.Exists( pszDst ) )
			{
				if( ! bask )
				{
					try
					{
						File.Delete( pszDst );
					}
					catch(System.IO.IOException )
					{
						throw new CommandProcessorException(
							"ERR_CP_CANNOT_REMOVE", String.Format(Properties.Resources.ERR_CP_CANNOT_REMOVE, pszSrc) );
					}
				}
			}

			try
			{
				File.Move( pszSrc, pszDst );
			}
			catch( System.IO.IOException )
			{
				throw new CommandProcessorException(
					"ERR_CP_DUP_OR_MISSING", String.Format(Properties.Resources.ERR_CP_DUP_OR_MISSING, pszSrc) );
			}

		    String msg = String.Format(Properties.Resources.IDS_CP_RENAME_OK, pszSrc, pszDst);
			pCP.PutMsg( CPMessageType.MESSAGE, msg );
			return;
		} // corecp_command_rename

		/// <summary>
		/// Deletes the file or directory in argument 1; argument 2 may be DONTASK to skip the
		/// confirmation dialog.
		/// </summary>
		public static void corecp_command_delete(
			CCpClient pCpClient, OBJ_BASECLASS[] args)
		{
			bool	bAsk;

			String pszSrc, pszDontAsk;

			CommandProcessor pCP = pCpClient.m_pCP;
			if( ! pCP.IsMacroRunning( ) )
			{
				throw new CommandProcessorException(
					"ERR_CP_MACRO_ONLY", Properties.Resources.ERR_CP_MACRO_ONLY );
			}

			pszDontAsk = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 2, String.Empty );
			bAsk = true;

			if( String.Empty.Length != pszDontAsk.Length )
			{
				if( 0 == String.Compare( cszDontAsk, pszDontAsk, true ) )
				{
					bAsk = false;
				}
			}

			var ne = false;
			pszSrc = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 1, String.Empty );

			if( String.Empty.Length == pszSrc.Length )
			{
				ne = true;
			}
			else
			{
				pszSrc = Path.GetFullPath( pszSrc );
				ne = ( 0 == pszSrc.Length );
			}

			if( ne )
			{
				throw new CommandProcessorException(
					"ERR_CP_MUST_GIVE_FILENAME", Properties.Resources.ERR_CP_MUST_GIVE_FILENAME );
			}

			// Remove throws when the path is neither a directory nor a file, so the message below
			// is reached only after a handled path.
			Remove(pCP, pszSrc, bAsk);
			if( ! pCP.IsMacroRunning( ) )
			{
				String msg = String.Format(Properties.Resources.IDS_CP_REMOVE_OK, pszSrc);
				pCP.PutMsg( CPMessageType.MESSAGE, msg );
			}
			return;
		} // corecp_command_delete


		/// <summary>
		/// Chooses by what exists at src: directories are deleted recursively, with their contents,
		/// and files singly, each only when AreYouSure returns Yes; a No answer leaves the path and
		/// returns without error.
		/// </summary>
		private static void Remove(CommandProcessor pCP, String src, bool Ask)
		{
			DialogResult nResult;

			if( Directory.Exists( src) )
			{
				nResult = AreYouSure(pCP, true, src, Ask );
				if( DialogResult.Yes == nResult)
				{
					Directory.Delete( src, true );
				}
			}
			else if( File.Exists( src ) )
			{
				nResult = AreYouSure( pCP, false, src, Ask );
				if( DialogResult.Yes == nResult)
				{
					File.Delete( src ); 
				}
			}
			else
			{
				throw new CommandProcessorException(
					"ERR_CP_CANNOT_REMOVE", String.Format(Properties.Resources.ERR_CP_CANNOT_REMOVE, src) );
			}

			return;

		}  //  Remove

		/// <summary>
		/// When Ask is false no dialog appears and Yes is returned, so the caller proceeds; with
		/// Ask, Cancel throws ERR_CP_CANCELLED and Yes or No is returned to the caller.
		/// </summary>
		private static DialogResult AreYouSure(CommandProcessor pCP, bool IsDir,
			String src, bool Ask)
		{
			DialogResult nResult = DialogResult.Yes;
			String pszTitle;

			if( Ask )
			{
                pszTitle = IsDir ? Properties.Resources.IDS_CP_DELETE_DIR : Properties.Resources.IDS_CP_DELETE_FILE;
				nResult = MessageBox.Show( pCP.ClientMainWindow,
					src,
					pszTitle,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Hand );
				if( DialogResult.Cancel == nResult )
				{
					throw new CommandProcessorException(
						"ERR_CP_CANCELLED", Properties.Resources.ERR_CP_CANCELLED );
				}
			}

			return( nResult );
		} // AreYouSure

		/// <summary>
		/// Copies argument 1 to argument 2, both resolved to full paths; argument 3 may be DONTASK.
		/// </summary>
		public static void corecp_command_copy( CCpClient pCpClient, OBJ_BASECLASS[] args )
		{
			bool	bAsk;
			String pszDontAsk, pszDst, pszSrc;


			CommandProcessor pCP = pCpClient.m_pCP;

			if( ! pCP.IsMacroRunning( ) )
			{
				throw new CommandProcessorException(
					"ERR_CP_MACRO_ONLY", Properties.Resources.ERR_CP_MACRO_ONLY );
			}

			pszDontAsk = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 3, String.Empty );
			bAsk = true;

			if( String.Empty.Length != pszDontAsk.Length )
			{
				if( 0 == String.Compare( cszDontAsk,
					pszDontAsk, true ) )
				{
					bAsk = false;
				}
			}

			var ne = false;
		    pszSrc = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 1, String.Empty );
			if( String.Empty.Length == pszSrc.Length )
			{
				ne = true;
			}
			else
			{
				pszSrc = Path.GetFullPath( pszSrc );
				ne = ( 0 == pszSrc.Length );
			}

			if( ne )
			{
				throw new CommandProcessorException(
					"ERR_CP_MUST_GIVE_FILENAME", Properties.Resources.ERR_CP_MUST_GIVE_FILENAME );
			}

			pszDst = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 2, String.Empty );
			ne = false;
			if( String.Empty.Length == pszDst.Length )
			{
				ne = true;
			}
			else
			{
				pszDst = Path.GetFullPath( pszDst );
				ne = ( 0 == pszDst.Length );
			}

			if( ne )
			{
				throw new CommandProcessorException(
					"ERR_CP_MUST_GIVE_FILENAME", Properties.Resources.ERR_CP_MUST_GIVE_FILENAME );
			}

			Copy(pCP, pszSrc, pszDst, bAsk);
			if( ! pCP.IsMacroRunning( ) )
			{
				String msg = String.Format(Properties.Resources.IDS_CP_COPY_OK, pszSrc, pszDst);
				pCP.PutMsg( CPMessageType.MESSAGE, msg );
			}
			return;
		} // corecp_command_copy

		/// <summary>
		/// A directory source needs a directory destination, created if missing; a file source
		/// needs a destination that is not a directory. A path that is neither raises
		/// ERR_CP_CANNOT_COPY.
		/// </summary>
		private static void Copy(CommandProcessor pCP, String src, String dst,
			bool Ask)
		{
            if( Directory.Exists( src ) )
			{
				// A destination that exists as a file while the source is a directory is a type
				// mismatch.
				bool bDirOk = Directory.Exists(dst);
				if( File.Exists( dst ) && ! bDirOk )
				{
					throw new CommandProcessorException(
						"ERR_CP_DST_NOT_SAME_TYPE", String.Format(Properties.Resources.ERR_CP_DST_NOT_SAME_TYPE, src, dst) );
				}
                
                if (bDirOk)
				{
					if( Ask )
					{
						// Ask is always true here, so Overwrite always shows its dialog; No
						// skips the copy and Cancel stops it.
						if( DialogResult.No == Overwrite(pCP, true, dst, Ask) )
							return;
					}
				}
				else
				{
					try
					{
						Directory.CreateDirectory( dst );
					}
					catch(System.IO.IOException )
					{
						throw new CommandProcessorException(
							"ERR_CREATE_DIRECTORY", String.Format(Properties.Resources.ERR_CREATE_DIRECTORY, dst) );
					}
				}

				// Rejects copying a directory into itself or a subdirectory of itself, which would
				// make the recursive copy walk into its own output.
				if( IsDestinationInSource( src, dst ) )
				{
					throw new CommandProcessorException(
						"ERR_CP_CANNOT_COPY", String.Format(Properties.Resources.ERR_CP_CANNOT_COPY, src, dst) );
				}

				CopyDirectory(pCP, src, dst, Ask);

				return;


			}
            
			if( File.Exists( src ) )
			{
				if( Directory.Exists( dst ) )
				{
					throw new CommandProcessorException(
						"ERR_CP_DST_NOT_SAME_TYPE", String.Format(Properties.Resources.ERR_CP_DST_NOT_SAME_TYPE, src, dst) );
				}

				if( File.Exists( dst ) )
				{
					if( Ask )
					{
						if( DialogResult.No == Overwrite(pCP, false, dst, Ask) )
							return;
					}
				}

				// Both paths are normalised to forward slashes so the comparison below catches the
				// same file written with different separators or letter case.
				ConvertSlashes( ref src );
				ConvertSlashes( ref dst );

				if( 0 == String.Compare( src, dst, true ) )
				{
					throw new CommandProcessorException(
						"ERR_CP_CANNOT_COPY", String.Format(Properties.Resources.ERR_CP_CANNOT_COPY, src, dst) );
				}

				CopySingleFile(pCP, src, dst);

                return;
			}

			throw new CommandProcessorException(
				"ERR_CP_CANNOT_COPY", String.Format(Properties.Resources.ERR_CP_CANNOT_COPY, src, dst) );
		} // Copy

		/// <summary>
		/// Recursively copies every entry of Src into Dst, creating Dst and any subdirectories and
		/// overwriting existing files. Dst must be non-empty because its last character is read.
		/// Unlike CopySingleFile, it posts no per-file message and does not copy timestamps.
		/// </summary>
		private static void DoCopyDirectory(String Src, String Dst)
		{

			// A trailing separator is added so entry names can be appended directly, e.g. "D:\out"
			// plus "a.txt" gives "D:\out\a.txt".
			if (Dst[Dst.Length-1]!= Path.DirectorySeparatorChar)
				Dst+= Path.DirectorySeparatorChar;
			if (!System.IO.Directory.Exists(Dst)) 
				System.IO.Directory.CreateDirectory(Dst);
			
			var fileSystemEntries = System.IO.Directory.GetFileSystemEntries(Src);
		    foreach (var Element in fileSystemEntries) 
			{
				if (System.IO.Directory.Exists(Element)) 
					DoCopyDirectory(Element, Dst+Path.GetFileName(Element));
				else
					File.Copy(Element, Dst+Path.GetFileName(Element), true);
			}

		} // DoCopyDirectory

		/// <summary>
		/// Asks a separate confirmation for the directory copy itself when Ask is set, after any
		/// overwrite prompt shown by Copy.
		/// </summary>
		private static void CopyDirectory(
			CommandProcessor cp,
			String src,
			String dst,
			bool Ask)
		{
		    var nResult = DialogResult.Yes;
			if( Ask )
			{
				nResult = MessageBox.Show( cp.ClientMainWindow,
					src,
					Properties.Resources.IDS_CP_COPY_DIR,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Hand );
				if( DialogResult.Cancel == nResult )
				{
					throw new CommandProcessorException(
						"ERR_CP_CANCELLED", Properties.Resources.ERR_CP_CANCELLED );
				}
			}

			// A No answer skips the copy; Cancel throws.
			if( DialogResult.No == nResult )
				return;
			DoCopyDirectory( src, dst );

			return;

		} // CopyDirectory

		/// <summary>
		/// Reports the copy, copies with overwrite enabled, then gives the destination the source's
		/// creation, access and write times.
		/// </summary>
		private static void CopySingleFile(CommandProcessor cp,
			String src, String dst)
		{
			String msg = String.Format(Properties.Resources.IDS_CP_COPYING_FROM_TO, src, dst);
			cp.PutMsg( CPMessageType.MESSAGE, msg );
			try
			{
				File.Copy( src, dst, true );
			}
			catch (IOException )
			{
				throw new CommandProcessorException(
						"ERR_CP_CANNOT_COPY", String.Format(Properties.Resources.ERR_CP_CANNOT_COPY, src, dst) );
			}
			CopyFileTime( src, dst );
			return;
		} // CopySingleFile
		
		/// <summary>
		/// Copies the three timestamps from pSrc to pDest; a read-only destination has that bit
		/// cleared while the times are set and then gets its original attributes back.
		/// </summary>
		private static void CopyFileTime(String pSrc, String pDest)
		{
		    var FileAttrs = File.GetAttributes( pDest );
			var FixAttrs = ( 0 != ((int) FileAttrs & (int) FileAttributes.ReadOnly ) );

			if( FixAttrs )
			{
                // Clear R/O bit
			    File.SetAttributes(pDest, FileAttrs & ~FileAttributes.ReadOnly);

			}

			DateTime cDate, lADate, lWDate;

			try
			{
				cDate = File.GetCreationTime( pSrc );
				lADate = File.GetLastAccessTime( pSrc );
				lWDate = File.GetLastWriteTime( pSrc );
			}
			catch (IOException )
			{
				throw new CommandProcessorException(
					"ERR_GET_FILE_TIME", String.Format(Properties.Resources.ERR_GET_FILE_TIME, pSrc) );
			}

			try
			{
				File.SetCreationTime( pDest, cDate );
				File.SetLastAccessTime( pDest, lADate );
				File.SetLastWriteTime( pDest, lWDate );
			}
			catch (IOException )
			{
				throw new CommandProcessorException(
					"ERR_SET_FILE_TIME", String.Format(Properties.Resources.ERR_SET_FILE_TIME, pDest) );
			}

			if( FixAttrs )
			{
                // Restore R/O bit
				File.SetAttributes( pDest, FileAttrs );
			}
		} // CopyFileTime

		/// <summary>
		/// True when dst equals src or lies inside it, compared case-insensitively. Example: src
		/// "C:\a", dst "C:\a\b": the first four characters match and dst[4] is '/' after
		/// conversion, so true; with dst "C:\ab", dst[4] is 'b', so false.
		/// </summary>
		private static bool IsDestinationInSource(String src, String dst)
		{
            var srcLen = src.Length;
            var dstLen = dst.Length;
            
			// A longer source path cannot contain the destination.
			if( srcLen > dstLen )
				return( false );

            if (srcLen == dstLen && String.Compare(src, dst, true) == 0)
				return( true );

			ConvertSlashes( ref src );
			ConvertSlashes( ref dst );

            if (String.Compare(src, 0, dst, 0, src.Length, true) != 0)
			    return( false );
            
			// A source ending in a slash, such as "C:/", is a full directory prefix, so a prefix
			// match alone means containment.
			if(src[srcLen-1]=='/')
                return( true );
            
			if(dst[srcLen]=='/')
                return( true );

			return( false );


		} // IsDestinationInSource

		private static void ConvertSlashes(ref String src)
		{
			src = src.Replace( '\\', '/' );
		} // ConvertSlashes

		/// <summary>
		/// Asks before overwriting dst when Ask is set; the title depends on IsDir, and Cancel
		/// throws ERR_CP_CANCELLED.
		/// </summary>
		private static DialogResult Overwrite(
			CommandProcessor pCP,
			bool IsDir,
			String dst,
			bool Ask)
		{
			DialogResult nResult = DialogResult.Yes;
			String pszTitle;

			if( Ask )
			{
                pszTitle = IsDir ? Properties.Resources.IDS_CP_OVERWRITE_DIR : Properties.Resources.IDS_CP_OVERWRITE_FILE;
				nResult = MessageBox.Show( pCP.ClientMainWindow,
					dst,
					pszTitle,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Hand );
				if( DialogResult.Cancel == nResult )
				{
					throw new CommandProcessorException(
						"ERR_CP_CANCELLED", Properties.Resources.ERR_CP_CANCELLED );
				}
			}

			// Only Yes clears the attributes, letting a read-only target be overwritten; No
			// returns without error and the caller decides whether to copy.
			if( nResult == DialogResult.Yes )
				File.SetAttributes( dst, FileAttributes.Normal );

			return( nResult );
		} // Overwrite

		private static String Fix1(String path)
		{
			return( path + "\\*.*" );
		} // Fix1

		private static String Fix2(String path)
		{
			return( path + "\\" );
		} // Fix2
        #endregion // Corecp_command_*

        #region corecp_command_input

        /// <summary>
        /// Parses either "INPUT #n, name" to read one line from open file n, or "INPUT prompt,
        /// name" to ask the user in a dialog; either way the result goes into string variable name.
        /// </summary>
        public static void corecp_command_input(
			CCpClient pCpClient, String strCommandLine)
		{
			var bFile = false;
			double dbl = 0;
			string pszVarName,pszprompt;

			CommandProcessor pCP = pCpClient.m_pCP;
			var pClient = (CommandProcessorEx) pCpClient.m_dwData;
		    Parse proparse = new Parse(pCpClient);
			pszprompt = string.Empty;

			proparse.SetInputLine( strCommandLine );
			proparse.GetToken( );
			proparse.Advance( );		// Skip verb
			proparse.GetToken( );
			
			// A leading '#' means the input comes from an open file whose number follows;
			// otherwise a prompt string expression is parsed for the dialog.
			if( LEX_TYPE.POUND == proparse.CurrTokenType() )
			{
				proparse.Advance( );
				proparse.ScalarExprAnalyze( out dbl );
				bFile = true;
			}
			else
			{
				proparse.StringExprAnalyze( out pszprompt );
			}
			
			// The token after the first expression must be a comma, or the syntax error is raised.
			proparse.GetToken( );

			if( LEX_TYPE.COMMA != proparse.CurrTokenType() )
			{
				throw new CommandProcessorException(
					"ERR_CP_INPUT_SYNTAX", Properties.Resources.ERR_CP_INPUT_SYNTAX );
			}

			proparse.Advance( );
			proparse.GetToken( );
			
			// The target must be an identifier token, whose string value is used as the variable
			// name.
			if( LEX_TYPE.IDENT != proparse.CurrTokenType() )
			{
				throw new CommandProcessorException(
					"ERR_CP_INPUT_SYNTAX", Properties.Resources.ERR_CP_INPUT_SYNTAX );
			}

			pszVarName = proparse.CurrTokStringValue( );

			if( bFile )
			{
				GetStrVarFromFile(pCP, pClient, dbl, pszVarName);
				return;
			}

			GetStrVarFromScreen( pCP, pszprompt, pszVarName );

			return;
		} // corecp_command_input

		/// <summary>
		/// Shows a one-field input dialog with OK and Cancel buttons, prefilled with the variable's
		/// current value; on OK the edited text is stored in the variable, and _BUTTON is set to 1
		/// for OK and 0 for anything else.
		/// </summary>
		private static void GetStrVarFromScreen(
			CommandProcessor pCP, 
			String prompt,
			String pVarName)
		{
			var sixButtons = new String[3];
			
			String pszOK = Properties.Resources.IDS_INPUT6_OK;
			String pszCancel = Properties.Resources.IDS_INPUT6_CANCEL;

			sixButtons[0] = pszOK;
			sixButtons[1] = pszCancel;
			// The empty third entry leaves the dialog with only OK and Cancel.
			sixButtons[2] = String.Empty;

            String[] prompts = new String[1];
			prompts[0] = prompt;

			INPUTSIXDATA cSix =
			   new INPUTSIXDATA(pCP, 1, 0, prompts, sixButtons, String.Empty );

			var cDlg = new InputSixDialog( cSix );

			cDlg.Text = Properties.Resources.IDS_CP_INPUT_TITLE;
			String s = null;
			try
			{
				// A variable that does not exist yet raises CommandProcessorException, so the
				// field starts empty instead.
				pCP.GetString( pVarName, out s );
			}
			catch (CommandProcessorException )
			{
				s = String.Empty;
			}

			cDlg.m_Text[0] = s;

			pCP.DisplayCPDialog( cDlg, true );

			// Button 1 is the first entry, OK.
			var bWasOK = (1 == cSix.Button );

			if( bWasOK )
			{
				pCP.SetString( pVarName, cDlg.m_Text[0] );
			}

			pCP.SetScalar( "_BUTTON", bWasOK ? 1 : 0 );
			return;
		} // GetStrVarFromScreen

		/// <summary>
		/// Reads the next line from the open file's reader into the string variable; GetFileInfo
		/// has already checked that the file is open for reading.
		/// </summary>
		private static void GetStrVarFromFile(CommandProcessor pCP,
			CommandProcessorEx pClient,
			double pdNum, String varName)
		{
			CP_OPENFILE cpf;
			String	pszText;

			GetFileInfo( pClient, pdNum, out cpf, false ); 
			pszText = cpf.Reader.ReadLine( );
			pCP.SetString( varName, pszText );
			return;
		} // GetStrVarFromFile

		/// <summary>
		/// Looks up the file number, truncated by the cast, and checks it is open in the needed
		/// direction: writing needs a Writer, otherwise a Reader is needed. Each failure throws, so
		/// on return cpf is non-null and has the needed stream.
		/// </summary>
		private static void GetFileInfo(CommandProcessorEx pClient,
			double dbl, out CP_OPENFILE cpf, bool writing)
		{
			CheckFileNumber( dbl );

			pClient.m_pOpenFileList.TryGetValue((int) dbl, out cpf);

			if( cpf == null )
			{
				throw new CommandProcessorException(
					"ERR_CP_FILE_IS_NOT_OPEN", String.Format(Properties.Resources.ERR_CP_FILE_IS_NOT_OPEN, dbl) );
			}

			if( writing && null == cpf.Writer )
			{
				throw new CommandProcessorException(
					"ERR_NOT_OPEN_FOR_WRITE", String.Format(Properties.Resources.ERR_NOT_OPEN_FOR_WRITE, dbl) );
			}
			else 
			{
				if( !writing && null == cpf.Reader )
					throw new CommandProcessorException(
						"ERR_NOT_OPEN_FOR_READ", String.Format(Properties.Resources.ERR_NOT_OPEN_FOR_READ, dbl) );
			}
		} // GetFileInfo
        #endregion // corecp_command_input


        /// <summary>
        /// Returns scalar 1 when the reader of the open file in argument 1 is at end of stream and
        /// 0 otherwise; files not open for reading raise ERR_NOT_OPEN_FOR_READ through GetFileInfo.
        /// </summary>
        public static void corecp_function_eof(
			CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
		{
			CP_OPENFILE	cpf;
			double iArgNumber,bvalue;
		    CommandProcessorEx pClient = (CommandProcessorEx) pCpClient.m_dwData;
			iArgNumber = OBJ_SCALAR.CP_SCALARPARAM( args, 1 );

			GetFileInfo( pClient, iArgNumber, out cpf, false );


			bvalue = cpf.Reader.EndOfStream ? 1: 0;

            OBJ_SCALAR pres = null;
            OBJ_SCALAR.OBJOP_CREATE(bvalue, out pres);
			
			ppResult = pres;
			return;
		} // corecp_function_eof
    }
}
