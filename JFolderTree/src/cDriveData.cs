using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

namespace JFolderTree
{
    class cDriveData
    {
        private static DriveInfo[] m_allDrives = null; //array to store the drive information;
        private static void GetDriveData(bool blnRefresh)
        {
            // reload data if refresh forced or
            // haven't already got some data
            if (blnRefresh || m_allDrives is null)
            {
                //locate all the drives in the computer and add them to the tree
                m_allDrives = DriveInfo.GetDrives();
            }

        }

        public static DriveInfo[] DriveArray
        {
            get
            {
                if (m_allDrives is null)
                    GetDriveData(true);
                return m_allDrives;

            }

        }

        public static void RefreshDriveData()
        {
            GetDriveData(true);
        }
    }//endclass

}//endnamespace
