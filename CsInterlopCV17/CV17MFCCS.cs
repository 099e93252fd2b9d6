/*
 * Declares the P/Invoke entry points through which the managed tool calls eight native DLLs, along
 * with the data those calls share: one-letter option codes, a SYSTEMTIME with the Win32 layout,
 * and buffer-length constants. The class has no instance members, and each call goes straight to
 * the export named in its DllImport. A time read by OpenAutoPGMFile comes back in the caller's
 * SYSTEMTIME by ref, and the same value can be passed by ref to SaveAutoPGMFile or
 * CheckSaveChangedData. Each embedded tab dialog is a group of exports in one DLL that share the
 * IntPtr returned by its Alloc function as pDialog. Output strings come back through StringBuilder
 * buffers whose capacity the caller must set before the call.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;

namespace DORDARIO.ECR.CsECRCV17.CsInterlopCV17
{
    //====================================================================
    // CV17MFC.CS - interlop module for ECR Create tool(EXE file: CV17.exe)
    //  [!Note]    Interlop module
    //====================================================================
    
    public class CV17MFCCS
    {
    	#region --- Item Tab Option
    	/// <summary>
    	/// These one-character codes are sent as ANSI strings. Changing a letter changes what the
    	/// native side receives.
    	/// </summary>
    	public const string stringOptionSection = "S";
    	public const string stringOptionPLU = "P";
    	/// <summary>
    	/// The five letters are all different. AllocItemSetTab is the only import here that takes
    	/// an option string, and it is declared with LPStr, so each code crosses as a single ANSI
    	/// character followed by a terminator.
    	/// </summary>
    	public const string stringOptionScanPLU = "C";
    	public const string stringOptionGroup = "G";
    	public const string stringOptionClerk = "K";
    	#endregion	// End of # Item Tab Option
    	
    	#region --- Convert Variant Struct (Replacement)
    	/// <summary>
    	/// The fields are laid out in declaration order, so these eight ushorts give the 16-byte
    	/// Win32 SYSTEMTIME that the native side reads and writes by reference. Reordering, adding
    	/// or resizing a field breaks that layout. Pack=4 adds no padding here because every field
    	/// is two bytes.
    	/// </summary>
    	[StructLayout(LayoutKind.Sequential, Pack=4)]
    	public struct SYSTEMTIME		{
    		/// <summary>
    		/// Every field is private and nothing here exposes it, so managed code can only copy,
    		/// reset or test a value. The fields get their contents from the native calls that take
    		/// the struct by ref.
    		/// </summary>
    		private   ushort   wYear;				
    		/// <summary>
    		/// Win32 months run from 1 to 12, so a real time never has a zero month. That is why
    		/// the all-zero state that IsNull tests for cannot be confused with a valid time.
    		/// </summary>
    		private   ushort   wMonth;				
    		/// <summary>
    		/// This sits between month and day, as the Win32 layout requires. In that standard 0
    		/// means Sunday, so a zero here on its own does not mark the time as unset.
    		/// </summary>
    		private   ushort   wDayOfWeek;				
    		private   ushort   wDay;				
    		private   ushort   wHour;				
    		private   ushort   wMinute;				
    		private   ushort   wSecond;				
    		/// <summary>
    		/// Win32 keeps this in the range 0 to 999. It is the last of the eight two-byte slots,
    		/// ending at byte offset 16.
    		/// </summary>
    		private   ushort   wMilliseconds;
		
    		/// <summary>
    		/// This copies every field of another value, field by field. Because the fields are
    		/// private, this is the only way outside code can duplicate a time without calling the
    		/// native side.
    		/// </summary>
    		public SYSTEMTIME(SYSTEMTIME sysTime)
    		{
    		  	// SYSTEMTIME is a value type, so a plain assignment of one SYSTEMTIME to another
    		  	// copies these same eight fields. This constructor gives the same result written
    		  	// out member by member.
    		  	wYear           = sysTime.wYear;
    		   	wMonth          = sysTime.wMonth;
    		    wDayOfWeek      = sysTime.wDayOfWeek;
          		wDay            = sysTime.wDay;
        		wHour           = sysTime.wHour;
        		wMinute         = sysTime.wMinute;
        		wSecond         = sysTime.wSecond;
        		// A new field added to the struct needs a line here too. Otherwise the copy would
        		// leave it at its default instead of taking the source's value.
        		wMilliseconds   = sysTime.wMilliseconds;			
			}
			
			/// <summary>
			/// This sets every field to zero, which is the state that IsNull reports as true. Use
			/// it before passing the struct by ref when no time has been read yet.
			/// </summary>
			public void ResetTime() {
			    // new SYSTEMTIME() and default(SYSTEMTIME) start in this same all-zero state. This
			    // method lets an existing variable go back to it in place, for example before it
			    // is reused in another by-ref call.
			    wYear = 0;
                wMonth = 0;
                wDayOfWeek = 0;
                wDay = 0;
                wHour = 0;
                wMinute = 0;
                wSecond = 0;
                // Any field added to the struct must also be cleared here and tested in IsNull.
                // Otherwise a reset value could still report as set.
                wMilliseconds = 0;
			}
			
			/// <summary>
			/// This is true only when all eight fields are zero. Any single non-zero field, even
			/// just the milliseconds, counts as a set time.
			/// </summary>
			public bool IsNull() {
                // The && chain stops at the first non-zero field, so the order of the tests
                // changes only how many are made, not the result. Example: right after ResetTime
                // all eight tests pass and the result is true; if the native side then writes a
                // single 1 into wSecond, the sixth test fails and the result is false.
                if ( (wYear == 0) && (wMonth == 0)  && (wDayOfWeek == 0) && (wDay == 0) && 
                    (wHour == 0) && (wMinute == 0) && (wSecond == 0) && (wMilliseconds == 0) ) {
                   return true;        
        		}
                 return false;				        
        		}
			
    	}
    	#endregion	// End of # SYSTEMTIME
    	
    	#region --- Constraints Value
    	/// <summary>
    	/// The value is exposed only through a getter, so callers cannot change the length that
    	/// every caller shares.
    	/// </summary>
    	private static int p_STORE_NAME_LEN = 84;
    	/// <summary>
    	/// GetCurRegInfo, ModifyRegType and GetRegisterInfoOfStore pass store-name buffers with no
    	/// length beside them. The capacity the caller gives such a StringBuilder before the call
    	/// is therefore the only size the buffer has.
    	/// </summary>
    	public static int STORE_NAME_LEN
        {
            // The backing field is static and not readonly, so code inside this class could change
            // it. None of the shown code does, so every caller reads 84.
            get { return p_STORE_NAME_LEN; }
        }

        /// <summary>
        /// This has the same value as the store-name length, 84. Size register-name buffers from
        /// this property and not from STORE_NAME_LEN, so the two can change independently.
        /// </summary>
        private static int p_REGISTER_NAME_LEN = 84;
        public static int REGISTER_NAME_LEN
        {
            get { return p_REGISTER_NAME_LEN; }
        }

        /// <summary>
        /// This is read-only for the same reason. Size path buffers from it rather than from a
        /// literal.
        /// </summary>
        private static int p_MAX_PATH = 524;
        /// <summary>
        /// GetEcrDatasFolderOfCurrentPath, GetSDCardXZFolderPath, GetAutoPgmSDFilePath and
        /// GetXZReportPath take a length next to their buffer. Pass them the same value that was
        /// used as the buffer's capacity. Example: new StringBuilder(MAX_PATH) together with a
        /// length of MAX_PATH gives 524 on both sides.
        /// </summary>
        public static int MAX_PATH
    	{
            get { return p_MAX_PATH; }
    	}

    	#endregion	// End of # Constraints Value
    	
        #region --- Dialog DLL Function
		/// <summary>
		/// Cdecl means the caller cleans the stack, so every declaration in this file must match
		/// the native export's convention and parameter sizes. SuppressUnmanagedCodeSecurity skips
		/// the runtime's permission stack walk on each call. The bool return is read as a 4-byte
		/// BOOL.
		/// </summary>
		[DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		           CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool OpenAutoPGMFile(IntPtr hParentWnd, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszTitle, bool bRserve, ref SYSTEMTIME sysTime);

        /// <summary>
        /// This takes the same arguments as OpenAutoPGMFile. sysTime is passed by ref, so whatever
        /// the native side writes into it is in the caller's variable once the call returns.
        /// bRserve crosses as a 4-byte BOOL.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		           CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool SaveAutoPGMFile(IntPtr hParentWnd, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszTitle, bool bRserve, ref SYSTEMTIME sysTime);

        /// <summary>
        /// The return type is void, so no success or failure comes back to managed code. Any error
        /// reporting for the logo read stays on the native side.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		           CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void ReadLogoFile(IntPtr hParentWnd, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszTitle);

        /// <summary>
        /// This has the same shape as ReadLogoFile. lpszTitle is copied to a temporary ANSI buffer
        /// for the call, so the managed string is never changed by it.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		           CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void SaveLogoFile(IntPtr hParentWnd, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszTitle);

        /// <summary>
        /// The window handle is the only argument, so nothing about which help document opens can
        /// be chosen from managed code here.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		           CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void ShowHelpPDF(IntPtr hParentWnd);

        /// <summary>
        /// The return value is marshaled as the underlying integer type of CmnClsCS.IDMBRet, so
        /// that type's size must match what the export returns. readTime goes by ref, like the time
        /// in the open and save calls.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false,
                   CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern CmnClsCS.IDMBRet CheckSaveChangedData(IntPtr hParentWnd, ref SYSTEMTIME readTime);

        /// <summary>
        /// The underlying type is long, so this value is marshaled as 8 bytes and not 4. The native
        /// parameter of ShowHelpPDFAboutSetting must take a 64-bit value for the Cdecl stack to
        /// stay balanced.
        /// </summary>
        public enum HelpType : long
        {
            /// <summary>
            /// Only the numbers cross to the native side, never the names. Renaming a member is
            /// harmless, but changing 0 would change what the native side receives.
            /// </summary>
            RECEIPT_SETTING = 0
            ,
            /// <summary>
            /// A new help type needs its own distinct number. Reusing 0 or 1 would open the same
            /// help as an existing member.
            /// </summary>
            RESERVE_SETTING = 1
        };
        
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		           CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void ShowHelpPDFAboutSetting(IntPtr hParentWnd, HelpType nHelpType);

        /// <summary>
        /// Each import that takes hParentWnd expects a Win32 window handle, such as a WinForms
        /// control's Handle property. Keep that window alive until the call returns.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void FirstRunningCheck(IntPtr hParentWnd);

        /// <summary>
        /// The return type is void, so the caller learns nothing about whether a temporary folder
        /// existed or was removed.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void DeleteTempFolder(IntPtr hParentWnd);
        
        /// <summary>
        /// Nothing is returned here, so the import's outcome has to reach managed code through some
        /// other channel than this call's result.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void ImportSDCardData(IntPtr hParentWnd);
        
        /// <summary>
        /// This has the same shape as ImportSDCardData: only an owner handle goes in and nothing
        /// comes out.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern void ImportSDCardEJData(IntPtr hParentWnd);

        /// <summary>
        /// The StringBuilder arguments are filled as ANSI char buffers by the native side. Their
        /// capacity must be set before the call, because the native code is not told their size
        /// here. A plain bool crosses as a 4-byte Win32 BOOL, so each ref bool maps to a 4-byte
        /// slot.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool GetCurRegInfo(
	        StringBuilder lpszNewReg,
		    StringBuilder lpszNewShop,
		    ref int nSelPos,
		    ref bool bScanningPLU,
		    ref bool bSheetKey,
            ref int nSDFuncType);
            
        /// <summary>
        /// The ref values are read and written in place. bChanged reports whether the dialog
        /// altered anything. The StringBuilder buffers need enough capacity for the longest name
        /// the native side may write.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool ModifyRegType(IntPtr hParentWnd, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszTitle,
		    StringBuilder lpszNewReg,
		    StringBuilder lpszNewShop,
		    ref int nSelPos,
		    ref bool bChanged,
		    ref bool bScanningPLU,
		    ref bool bSheetKey,
            ref int nSDFuncType);
            
        /// <summary>
        /// nLength should equal lpszEcrFolderPath.Capacity. A larger number would let the native
        /// side write past the buffer the marshaler allocated.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool GetEcrDatasFolderOfCurrentPath(StringBuilder lpszEcrFolderPath, int nLength);

        /// <summary>
        /// nMachineCode crosses as a 4-byte int. The bool result is read as a 4-byte BOOL.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool AddNewMachineStoreInfo(int nMachineCode);
            
        /// <summary>
        /// Both strings go in only. A string marshaled as LPStr is copied into a temporary ANSI
        /// buffer, so anything the native side writes to it does not come back.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool IsMacthMachineOfPGM(int nStoreNo, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszIndentName, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszPgmPath);

        /// <summary>
        /// Only the path goes in. The machine code comes back as the plain int return value, not
        /// through a ref parameter.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern int GetMachineCodeNo([MarshalAs(UnmanagedType.LPStr)] string lpszPgmPath);

        /// <summary>
        /// nCount is the size of lpszXZPath, and it should match the capacity the caller gave it.
        /// nStoreNo picks which store's folder is returned.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool GetSDCardXZFolderPath(                        
            [MarshalAs(UnmanagedType.LPStr)] string lpszDriveLetter, 
	        StringBuilder lpszXZPath, int nCount, int nStoreNo);

        /// <summary>
        /// Neither StringBuilder has a length passed with it, so both need enough capacity, for
        /// example MAX_PATH, before the call.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool GetXZSDFolderPathFromSDCard(
            [MarshalAs(UnmanagedType.LPStr)] string lpszIndentName, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszDriveLetter, 
	        StringBuilder lpszXZPath, StringBuilder lpszAutoPgmPath);

        /// <summary>
        /// This follows the same pattern as GetSDCardXZFolderPath: the buffer, then its size in
        /// nCount, then the store number.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool GetAutoPgmSDFilePath(                        
            [MarshalAs(UnmanagedType.LPStr)] string lpszDriveLetter, 
	        StringBuilder lpszF092PPath, int nCount, int nStoreNo);

        /// <summary>
        /// The count is returned directly as an int. No buffer or handle is involved.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern int GetStoreCnt();

        /// <summary>
        /// nIndex, nStoreNo and nMachineType are read and written in place. The three name buffers
        /// have no lengths passed, so their capacities must be set before the call.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool GetRegisterInfoOfStore(IntPtr hParentWnd,             
            [MarshalAs(UnmanagedType.LPStr)] string lpszDriveLetter,
            ref int nIndex, ref int nStoreNo, ref int nMachineType, 
	        StringBuilder lpszIndentName, StringBuilder lpszViewName, StringBuilder lpszStoreName);
	        
        /// <summary>
        /// The eight UInt32 values are passed by ref, each as a 4-byte slot in this exact order.
        /// Example of the rate unit noted beside them: a rate of 80 means 8.0 percent. szTimeStamp
        /// has no length passed, so it needs capacity set beforehand.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool ReadPgmFileAndTaxInfoFromHanjoRenkei(IntPtr hParentWnd, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszDriveLetter,
            ref UInt32 dwTaxRate1,   // Amount rate [1/1000]
		    ref UInt32 dwTaxRate2,   // Amount rate [1/1000]
		    ref UInt32 dwTaxRate3,   // Amount rate [1/1000]
		    ref UInt32 dwTaxRate4,   // Amount rate [1/1000]  
		    ref UInt32 dwTaxType1,   // Tax calculation type
		    ref UInt32 dwTaxType2,   // Tax calculation type
		    ref UInt32 dwTaxType3,   // Tax calculation type
		    ref UInt32 dwTaxType4,   // Tax calculation type
		    StringBuilder szTimeStamp);

        /// <summary>
        /// This is like ImportSDCardData, except that the caller names the drive letter as an ANSI
        /// string.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
	    public static extern void ImportSDCardDataFromHanjoRenkei(IntPtr hParentWnd, 
                    [MarshalAs(UnmanagedType.LPStr)] string lpszDriveLetter);
                    
        /// <summary>
        /// Win32 message numbers have the type uint, the same type returned here. Compare this
        /// value with a received message's Msg to recognise it.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern uint GetValueWMImportedFile();

        /// <summary>
        /// This pairs with GetValueWMImportedFile and returns a second uint of the same kind.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern uint GetValueWMImportedEnd();
        
        /// <summary>
        /// With no arguments, this can act only on state held inside the DLL, not on any managed
        /// buffer.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void FreeImportSDDataString();

        /// <summary>
        /// mustShow crosses as a 4-byte BOOL, with true sent as non-zero.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void ShowInitScreenOnIniFlag(bool mustShow);

        /// <summary>
        /// SetLastError is left out here, and the DllImport default for it is false, so this
        /// behaves the same as the declarations that set it explicitly.
        /// </summary>
        [DllImport("CV17ST.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void GetToolNameAndVersion(StringBuilder lpszToolName, int nNameLength);
		
        /// <summary>
        /// No arguments and no result. Whatever it checks or creates is decided entirely on the
        /// native side.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void CheckUserDataIniFile();

        /// <summary>
        /// SetLastError is left out here as well, which gives the same default of false. The bool
        /// result is a 4-byte BOOL.
        /// </summary>
        [DllImport("CV17ST.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern bool SetActiveStoreNo(int nStoreNo);
                    
        /// <summary>
        /// The DLL is loaded once per process, so this reads from the same loaded copy that
        /// SetActiveStoreNo writes to.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int GetActiveStoreNo();
                		    
        /// <summary>
        /// The count comes back as the return value. It gives the caller a bound to loop against
        /// when calling GetRegisterInfoFromIndex.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int GetRegisterInfoCount();

        /// <summary>
        /// Only nIndex goes in by value. Both name buffers lack lengths, so set their capacity
        /// first. nMachineType and nMachineCode are written through ref.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void GetRegisterInfoFromIndex(int nIndex, 
                ref int nMachineType, StringBuilder lpszIndentName, StringBuilder lpszViewName, ref int nMachineCode);

        /// <summary>
        /// lpszDmyText is an input-only ANSI copy. The message box itself is shown by the native
        /// side, owned by hParentWnd.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void ShowErrorMessageBox(IntPtr hParentWnd, int nDmyNo,                
		                              [MarshalAs(UnmanagedType.LPStr)] string lpszDmyText);

        /// <summary>
        /// Unlike most imports here, the window handle comes last. Keep the parameter order exactly
        /// as declared.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void ExecuteDordarioProcess(
                        [ MarshalAs (UnmanagedType.LPStr) ] String  lpszPath,
                        [ MarshalAs (UnmanagedType.LPStr) ] String  lpszParam,
                        [ MarshalAs (UnmanagedType.LPStr) ] String  lpszTitle,
                        IntPtr hParentWnd);

        /// <summary>
        /// Only an owner handle goes in, and the return type is void.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void SetHanjoKaikeiMode(IntPtr hParentWnd);
		
        /// <summary>
        /// lpszNyukin and lpszShukkin receive text with no length passed, so both need capacity set
        /// before the call.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void GetFunctionCodes(                
		        [MarshalAs(UnmanagedType.LPStr)] string lpszDriveLetter, StringBuilder lpszNyukin, StringBuilder lpszShukkin);
    	#endregion  // End of # Dialog DLL Function
    	
    	#region --- Multi Tab DLL Function
    	// PS.DLL (CV17PS.DLL)
        [DllImport("CV17PS.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern IntPtr AllocPrtReceiptSetTab(IntPtr hParentWnd, int nLeft, int nTop, int nRight, int nBottom);
        
        /// <summary>
        /// pDialog is the IntPtr returned by AllocPrtReceiptSetTab. The four ints given to that
        /// Alloc call are the left, top, right and bottom edges of the area the tab fills.
        /// </summary>
        [DllImport("CV17PS.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void FormInsideDoModalPrtReceiptSetTab(IntPtr pDialog);
		
        /// <summary>
        /// This takes the same pDialog as the other receipt-tab exports. The result is a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport("CV17PS.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern bool FormInsideClosePrtReceiptSetTab(IntPtr pDialog);

        /// <summary>
        /// This opens its own modal dialog from an owner handle instead of using a pDialog. The int
        /// result goes back to the caller.
        /// </summary>
        [DllImport("CV17PS.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int DoModalPrtReportSetTab(IntPtr hParentWnd);

    	// GP.DLL (CV17GP.DLL)
        [DllImport("CV17GP.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern IntPtr AllocStampSetTab(IntPtr hParentWnd, int nLeft, int nTop, int nRight, int nBottom);
        
        /// <summary>
        /// pDialog comes from AllocStampSetTab in the same DLL. A handle from another DLL's Alloc
        /// function belongs to a different module.
        /// </summary>
        [DllImport("CV17GP.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void FormInsideDoModalStampSetTab(IntPtr pDialog);
		
        /// <summary>
        /// This closes the stamp tab identified by pDialog and reports a 4-byte BOOL.
        /// </summary>
        [DllImport("CV17GP.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern bool FormInsideCloseStampSetTab(IntPtr pDialog);

    	// PR.DLL (CV17PR.DLL)
        [DllImport("CV17PR.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern IntPtr AllocItemSetTab(IntPtr hParentWnd, int nLeft, int nTop, int nRight, int nBottom, 
		                                [ MarshalAs (UnmanagedType.LPStr) ] String  lpszOption);
        
        /// <summary>
        /// pDialog comes from AllocItemSetTab, whose lpszOption takes one of the one-letter codes
        /// declared at the top of this class.
        /// </summary>
        [DllImport("CV17PR.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void FormInsideDoModalItemSetTab(IntPtr pDialog);
		
        /// <summary>
        /// This takes the handle from AllocItemSetTab and returns a 4-byte BOOL.
        /// </summary>
        [DllImport("CV17PR.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern bool FormInsideCloseItemSetTab(IntPtr pDialog);

        /// <summary>
        /// This is a self-contained modal dialog from an owner handle. Unlike the item tab, it has
        /// no pDialog.
        /// </summary>
        [DllImport("CV17PR.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int DoModalGroupDlg(IntPtr hParentWnd);

        /// <summary>
        /// This has the same shape as DoModalGroupDlg: an owner handle goes in and an int result
        /// comes back.
        /// </summary>
        [DllImport("CV17PR.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int DoModalClerkDlg(IntPtr hParentWnd);
		
    	// TX.DLL (CV17TX.DLL)
        [DllImport("CV17TX.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern IntPtr AllocTaxTabDlg(IntPtr hParentWnd, int nLeft, int nTop, int nRight, int nBottom);
        
        /// <summary>
        /// pDialog comes from AllocTaxTabDlg in this same DLL.
        /// </summary>
        [DllImport("CV17TX.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void FormInsideDoModalTaxTabDlg(IntPtr pDialog);
		
        /// <summary>
        /// This takes the tax tab's handle and returns a 4-byte BOOL.
        /// </summary>
        [DllImport("CV17TX.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern bool FormInsideCloseTaxTabDlg(IntPtr pDialog);
		
        /// <summary>
        /// Only an owner handle is passed, so the copy works on settings held inside the DLL, not
        /// on managed data.
        /// </summary>
        [DllImport("CV17TX.DLL", CharSet = CharSet.Ansi, ExactSpelling = false, 
    	    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern void CopyTaxSettingToReserveTax(IntPtr hParentWnd);

    	// BS.DLL (CV17BS.DLL)
        [DllImport("CV17BS.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int DoModalGeneralTab(IntPtr hParentWnd);

    	// KY.DLL (CV17KY.DLL)
        [DllImport("CV17KY.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int DoModalFuncButtonTab(IntPtr hParentWnd);

    	#region --- Left Pane DLL Function (common to IOST.DLL/ECRCreate.exe)
    	// PS.DLL (CV17PS.DLL)
        [DllImport("CV17PS.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int DoModalPrtMenuMsgTab(IntPtr hParentWnd);

    	// TK.DLL (CV17TK.DLL)
        [DllImport("CV17TK.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern int DoModalKeySheetPrt(IntPtr hParentWnd);	    	
    	#endregion  // End of # Left Pane DLL Function


		#region --- Checking changed document function
		// PR.DLL (CV17PR.DLL)
        [DllImport("CV17PR.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
            CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool ConfirmChangedItemSetTab(IntPtr pDialog);

		// GP.DLL (CV17GP.DLL)
        [DllImport("CV17GP.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
            CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool ConfirmChangedeStampSetTab(IntPtr pDialog);

		// PS.DLL (CV17PS.DLL)
        [DllImport("CV17PS.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool ConfirmChangedPrtReceiptSetTab(IntPtr pDialog);

		// TX.DLL (CV17TX.DLL)
        [DllImport("CV17TX.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
        public static extern bool ConfirmChangedTaxTabDlg(IntPtr pDialog);
    	#endregion  // End of # Checking changed document function
		
        /// <summary>
        /// lpnSize is a plain int passed by value. Give it the capacity of lpString so the native
        /// side knows how much room the buffer has.
        /// </summary>
        [DllImport("CV17ST.DLL", SetLastError = false, CharSet = CharSet.Ansi, ExactSpelling = false, 
		    CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity()]
		public static extern bool GetXZReportPath(StringBuilder lpString, int lpnSize);    	
        #endregion	// End of # Multi Tab DLL Function
    }
}
