/*
 * Builds an HTML report from an XML file. It makes sure the per-user report folder exists, copies
 * a stylesheet and two images there from a fixed install folder, and transforms the XML with that
 * stylesheet into an HTML file in the same folder. It then opens the result with the shell. Any
 * failure along the way is caught and only logged.
 */
using System.Xml.Xsl;
using System.IO;
using System.Windows;
using System;

namespace Evritor.UpgradeUtility
{

    public class HtmlReport 
    {

        public void GenerateHtmlReport(string tempXmlFile)
        {
            try
            {                
                var _reportFolder = EFMTPaths.GetEFMTWorkingFolder(Constants.EFMT_Temporary_Report_Folder);
                if(!System.IO.Directory.Exists(_reportFolder))
                {
                    System.IO.Directory.CreateDirectory(_reportFolder);
                }
                CopyAccessoryFilesToTempFolder(_reportFolder);

                XslCompiledTransform myXslTrans = new XslCompiledTransform();

                // The stylesheet is loaded from the copy just made in the report folder, so the
                // copy must come first.
                myXslTrans.Load(_reportFolder + "\\output.xslt");
                string _htmlReportFile = _reportFolder + "\\EvritorFirmwareManagementTool_Report.html";
                myXslTrans.Transform(tempXmlFile, _htmlReportFile);
                // Starting a file path hands it to the shell's default program for that file type,
                // and the call returns without waiting for it.
                System.Diagnostics.Process.Start(_htmlReportFile);

            }
            catch (Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so the caller cannot tell
                // whether a report was produced.
                LogManager.WriteExceptionLog(ex.Message);
            }
        }

        private void CopyAccessoryFilesToTempFolder(string ePackTempTargetDir)
        {
            string _destFilePath = string.Empty;
            string _installFolderPath = string.Empty;

            // The install folder is hard-coded on drive C; on a 64-bit OS the Program Files (x86)
            // location is used.
            if (Environment.Is64BitOperatingSystem)
            {
                _installFolderPath = "C:\\Program Files (x86)\\Evritor\\Evritor Firmware Management Tool";
            }
            else
            {
                _installFolderPath = "C:\\Program Files\\Evritor\\Evritor Firmware Management Tool";
            }

            //Copying output.xslt
            string _xsltFileName = _installFolderPath + "\\output.xslt";
            _destFilePath = ePackTempTargetDir + "\\output.xslt";
            // Overwrite is on, so reruns replace earlier copies; a missing source throws, the
            // remaining copies are skipped, and GenerateHtmlReport logs the exception without
            // making a report.
            File.Copy(_xsltFileName, _destFilePath, true);            

            //Copying epack.jpg
            string _epackJPGFile = _installFolderPath + "\\Resources\\Images\\epack.jpg";
            _destFilePath = ePackTempTargetDir + "\\epack.jpg";
            File.Copy(_epackJPGFile, _destFilePath, true);
            //Copying evritorlogo.png
            string _evritorlogo = _installFolderPath + "\\Resources\\Images\\Eurothermlogo.png";
            _destFilePath = ePackTempTargetDir + "\\Eurothermlogo.png";
            File.Copy(_evritorlogo, _destFilePath, true); 


        }
    }
}
