using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace JFolderTree
{
    /*
         (1) Put all the files in strFiles into CF_HDROP block
         (2) Put all the object in pt into CF_HDROP block
         (3) Allocate movable memory for the CF_HDROP and CF_Data items
         (4) Copy the memory to HGlobal
         (5) Set the clipboard contents
    */
    class cDropFiles
    {
        [DllImport("shell32.dll", EntryPoint = "ILCreateFromPath",
           CharSet = CharSet.Auto)]
        public static extern IntPtr ILCreateFromPath(string pwszPath);

        [DllImport("shell32.dll", EntryPoint = "ILFree")]
        public static extern void ILFree(IntPtr pidl);

        [DllImport("shell32.dll", EntryPoint = "ILGetSize")]
        public static extern UInt32 ILGetSize(IntPtr pidl);

        [StructLayout(LayoutKind.Sequential)]
        public struct DROPFILES
        {
          // offset of file list
          public Int32 pFiles; 
          // drop point (client coords)
          public POINT pt; 
          // is it on NonClient area and pt is in screen coords
          public bool fNC; 
          // wide char flag
          public Int32 fWide;  
        };

        private cDropFiles() 
        {
        }

   /*
        This routine just creates the DataObject which means that there 
        is a way of passing multiple files to clipboard copy and drag
        drop functions.  If it doesn't work on Windows 95/98
        then the CF_DROP can be removed and only the shell IDList and 
        string, in strFiles, will be passed.  This will then limit it
        to passing a maximum of 64 files or to the limitation of
        apartment memory (see Q173024).
    */
        public static DataObject CopyFilesToClipboardForDragDrop(string[] strFiles, POINT pt)
        {
            DataObject dataObj;
            MemoryStream dropFiles;
            MemoryStream idListArray;
            string fileList;
            // nothing to copy
            if (ReferenceEquals(strFiles,null))
                return null;
 
            // construct DROPFILES formatted Filelist
            /*(1) This puts all the files in strFiles into CF_HDROP block
            (2) It puts all the object in pt into CF_HDROP block
            (3) Is also makes the memory movable and be sure that the CF_Data item is correctly declared.
            (4) It is then copied to HGlobal
            (5) Sets the Clipboard 
         */
            dropFiles = FileListToDropFiles(strFiles, pt);

            // construct Shell IDList
            idListArray = FileListToShellIDListArray(strFiles);

            // construct filelist string for complete list
            fileList = CreateFileList(strFiles);

            // put all into dataobject
            dataObj = new DataObject();
            dataObj.SetData(DataFormats.FileDrop, true, dropFiles);
            dataObj.SetData("Shell IDList Array", true, idListArray);
            dataObj.SetData(DataFormats.StringFormat, true, fileList);

            // copy to clipboard and return it
            Clipboard.SetDataObject(dataObj, /*Copy=*/false);
            return dataObj;
        }

        private static string CreateFileList(string[] strSource)
        {
            string strSink = "";
            for (int i = 0; i <= strSource.GetUpperBound(0); i++)
                strSink = strSink + strSource[i] + '\0';

            // double-null terminate
            strSink = strSink + '\0';
            return strSink;
        }

        // construct an IDLIST from a full pathed filename

        private static object[] FileListToIDListArray(string[] files)
        {
            object[] array = new object[files.Length];

            for (int i = 0; i < files.Length; i++)
            {
                // Create PIDL from local path
                IntPtr pPIDL = ILCreateFromPath(files[i]);

                // get PIDL size
                int iPIDLSize = (int)ILGetSize(pPIDL);

                // copy into aray
                array[i] = new Byte[iPIDLSize];
                Marshal.Copy(pPIDL, (byte[])array[i], 0, iPIDLSize);

                // free PIDL
                ILFree(pPIDL);
            }
            return array;
        }

        // construct and populate the shell idlist CF_IDLIST
        private static MemoryStream FileListToShellIDListArray(string[] files)
        {
            int iSize = 0;
            int iOffsetPIDL = 0;
            Int32 iCount;

            // array of pidls
            object[] arrPIDLs;

            // how big is the total structure?
            arrPIDLs = FileListToIDListArray(files);

            // work out how much memory we need for the idlist structure
            iSize = iOffsetPIDL = (files.Length + 2) * Marshal.SizeOf(typeof(UInt32));
            for (iCount = 0; iCount < arrPIDLs.Length; iCount++)
            {
                // add size of pidl to total size
                iSize += ((Byte[])arrPIDLs[iCount]).Length;
            }

            // alocate a memory stream big enough for the array
            MemoryStream stream = new MemoryStream();
   
            // streams don't have a word primitve so we go via the binary writer
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(arrPIDLs.Length);
            writer.Write(iOffsetPIDL);

            // move file offset along to after the pidlarray
            iOffsetPIDL += Marshal.SizeOf(typeof(UInt32));

            // write the offsets for each pidl
            for (iCount = 0; iCount < arrPIDLs.Length; iCount++)
            {
                // Write offset location
                writer.Write(iOffsetPIDL);

                // Update file pointer location
                iOffsetPIDL += ((Byte[])arrPIDLs[iCount]).Length;
            }

            // Write an extra null at end of pidl offsets
            UInt32 lngNull = 0;
            writer.Write(lngNull);

            // and finally write each idlist(pidl)
            for (iCount = 0; iCount < arrPIDLs.Length; iCount++)
            {
                // write the pidl
                writer.Write((Byte[])arrPIDLs[iCount]);
            }
            return stream;
        }

        // construct and populate the CF_HDROP block
        private static MemoryStream FileListToDropFiles(string[] strFiles, POINT pt)
        {
            // allocate temporary buffers
            int iCount = strFiles.GetUpperBound(0) + 1;
            
            // construct the drop files structure
            DROPFILES df = new DROPFILES();
            df.pFiles = Marshal.SizeOf(df);
            df.pt = pt;
            df.fNC = false;
            df.fWide = 1; // the names below are written as UTF-16

            // allocate hglobal memory for the structure
            // can't use a byte array here as the marshaller converts this to 
            // an array pointer - oops
            int iBufferSz = Marshal.SizeOf(typeof(DROPFILES));
            IntPtr hDropFiles = Marshal.AllocHGlobal(iBufferSz);

            // copy the structure to the block
            Marshal.StructureToPtr(df, hDropFiles, true);

            //allocate a memory stream to write to
            MemoryStream stream = new MemoryStream();

            // use a binarywriter to write the data to the memorystream
            // this writes each character as two bytes of UTF-16, as fWide says
            BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.Unicode);

            // add dropfiles structure to data stream
            Byte[] buffer = new Byte[Marshal.SizeOf(typeof(DROPFILES))];

            // copy the HGLOBAL block of memory into a byte array so it can be copied to the stream
            Marshal.Copy(hDropFiles, buffer, 0, iBufferSz);

            // add the structure to the stream
            writer.Write(buffer, 0, iBufferSz);

            // convert the list of files into a null terminated double null filelist
            string fileList = CreateFileList(strFiles);

			// copy filenames to stream
			for (iCount = 0; iCount < fileList.Length; iCount++)
            {
                writer.Write(fileList[iCount]);
            }

            // Added double terminator to keep msoffice file drops happy
            // <LF> not needed just to double Null terminate the list
            writer.Write('\0');
            writer.Write('\0');

            // release the hglobal (will still exist in the stream) (memory leak check)
            Marshal.FreeHGlobal(hDropFiles);

            return stream;
        }
    }
}
