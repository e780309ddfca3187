/*
 * Holds the fixed strings shared across the upgrade tool: device type names, relative folder and
 * file paths, status texts for reports and the UI, and the titles and texts of operator messages.
 * Nothing here is computed. Callers compare against these values or display them, so editing a
 * text changes both what users read and any string comparison that relies on it.
 * EFMTPaths.GetEFMTWorkingFolder joins the folder paths to a per-user root, as HtmlReport and
 * LogManager do for the report and log folders.
 */
using System;
using System.Linq;

namespace Evritor.UpgradeUtility
{
    public static class Constants
    {
        /// <summary>
        /// The MK2 suffix appears only in these member names, not in the string values.
        /// </summary>
        public const string DeviceType_MINI8_MK2 = "Mini8";
        public const string DeviceType_3500_MK2 = "3500";
        public const string DeviceType_EPC2000 = "EPC2000";

        /// <summary>
        /// EPack is a prefix of EPack2PH, EPack3PH and all three EPackLite names, so a StartsWith
        /// test on EPack matches six values; only an exact comparison tells them apart.
        /// </summary>
        public const string DeviceType_EPack = "EPack";
        public const string DeviceType_EPack2PH = "EPack2PH";
        public const string DeviceType_EPack3PH = "EPack3PH";

        public const string DeviceType_EPackLite = "EPackLite";
        public const string DeviceType_EPackLite2PH = "EPackLite2PH";
        public const string DeviceType_EPackLite3PH = "EPackLite3PH";

        /// <summary>
        /// These paths have no drive and no leading separator, so Path.Combine in
        /// GetEFMTWorkingFolder places them under the local application data folder; each one below
        /// also sits inside this first folder.
        /// </summary>
        public const String EFMT_Temporary_Working_Folder = @"Evritor\EvritorFirmwareManagementTool";
        public const string EFMT_Temporary_Logfile_Folder = @"Evritor\EvritorFirmwareManagementTool\Logfiles";
        public const string EFMT_Temporary_Report_Folder = @"Evritor\EvritorFirmwareManagementTool\Report";
        /// <summary>
        /// This file lies inside the report folder, so that folder must exist before the file is
        /// written; HtmlReport creates the folder when it is missing.
        /// </summary>
        public const string EFMT_Temporary_Report_DeviceStatus_File = @"Evritor\EvritorFirmwareManagementTool\Report\DeviceUpgradeStatus.xml";
    

        public const string EFMT_Temporary_Firmware_UPF_Extract_Folder = @"Evritor\EvritorFirmwareManagementTool\upf_firmware_extract";
        public const string EFMT_Temporary_Boot_UPF_Extract_Folder = @"Evritor\EvritorFirmwareManagementTool\upf_boot_extract";


        public const string EFMT_Temporary_CloneFile_Folder = @"Evritor\EvritorFirmwareManagementTool\CloneFiles";
        public const string EFMT_Temporary_UpdateCheck_Folder = @"Evritor\EvritorFirmwareManagementTool\UpdateCheck";

        public const string EFMT_Temporary_Templates_Folder = @"Evritor\EvritorFirmwareManagementTool\Templates";
        /// <summary>
        /// The leading backslash lets this name be appended directly to a folder path with plus;
        /// passed as the second argument to Path.Combine it would count as rooted, and the folder
        /// would be dropped.
        /// </summary>
        public const string EFMT_Temporary_Templates_Filename = @"\Templateinfo_FirmwareUpgrade.xml";
        public const string EFMT_Upgrade_Status_Unavailable = "Unavailable";
        public const string EFMT_Upgrade_Status_Available = "Available";
        public const string EFMT_Upgrade_Status_Upgrade = "Upgrade";
        public const string EFMT_Upgrade_Status_Upgrade_Not_Performed = "Upgrade Not Performed";
        public const string EFMT_Upgrade_Status_Upgrade_Not_Started = "Upgrade Not Started";

        public const string EFMT_Upgrade_Status_Upgrade_In_Progress = "Upgrade in Progress...";
        public const string EFMT_Upgrade_Status_UpgradeSuccess = "Upgrade Successful";
        public const string EFMT_Upgrade_Status_UpgradeUnsuccessful = "Upgrade unsuccessful";

        /// <summary>
        /// In each outcome group the common text is the exact prefix of its variants: Loading of
        /// clone file is completed starts both the manual-action and the review-clone-restore
        /// texts, so a StartsWith test accepts all three while equality accepts only the plain one.
        /// </summary>
        public const string EFMT_Upgrade_Status_CloneLoadSuccessCommon = "Loading of clone file is completed";
        public const string EFMT_Upgrade_Status_CloneLoadSuccess_ManualActionRequired = "Loading of clone file is completed - manual action required by operator";
        public const string EFMT_Upgrade_Status_CloneLoadSuccessBase_ReviewCloneRestore = "Loading of clone file is completed - please review clone restore issues";
        public const string EFMT_Upgrade_Status_CloneLoadUnsuccessful = "Loading of clone file unsuccessful";

        /// <summary>
        /// These lowercase texts occur inside the firmware and boot outcomes, for example in
        /// Firmware upgrade successful, but not in Upgrade Successful or Upgrade unsuccessful,
        /// because a case-sensitive search treats the capital U as different.
        /// </summary>
        public const string EFMT_Upgrade_Status_UpgradeSuccessCommon = "upgrade successful";
        public const string EFMT_Upgrade_Status_UpgradeUnsuccessfulCommon = "upgrade unsuccessful";

        public const string EFMT_Upgrade_Status_FirmwareUpgradeSuccessCommon = "Firmware upgrade successful";
        public const string EFMT_Upgrade_Status_FirmwareUpgradeSuccess_ManualActionRequired = "Firmware upgrade successful - manual action required by operator";
        public const string EFMT_Upgrade_Status_FirmwareUpgradeSuccessBase_ReviewCloneRestore = "Firmware upgrade successful - please review clone restore issues";
        public const string EFMT_Upgrade_Status_FirmwareUpgradeUnsuccessful = "Firmware upgrade unsuccessful";

        public const string EFMT_Upgrade_Status_BootUpgradeSuccessCommon = "Boot upgrade successful";
        public const string EFMT_Upgrade_Status_BootUpgradeSuccess_ManualActionRequired = "Boot upgrade successful - manual action required by operator";
        public const string EFMT_Upgrade_Status_BootUpgradeSuccessBase_ReviewCloneRestore = "Boot upgrade successful - please review clone restore issues";
        public const string EFMT_Upgrade_Status_BootUpgradeUnsuccessful = "Boot upgrade unsuccessful";
        


        public const string EFMT_Upgrade_Compatibility_Incompatible = "Incompatible device type";

        /// <summary>
        /// Each of these has the same text as one of the EFMT_Upgrade_Status values, for example
        /// Upgrade in Progress... in both sets, so values from either set compare equal only while
        /// both sets are edited together.
        /// </summary>
        public const string EFMT_StatusForUI_FirmwateUpgradeOptionsXAML_Available = "Available";
        public const string EFMT_StatusForUI_FirmwateUpgradeOptionsXAML_UpgradeNotStarted = "Upgrade Not Started";
        public const string EFMT_StatusForUI_FirmwateUpgradeOptionsXAML_Unavailable = "Unavailable";
        public const string EFMT_StatusForUI_FirmwateUpgradeOptionsXAML_UpgradeUnsuccessful = "Upgrade unsuccessful";
        public const string EFMT_StatusForUI_FirmwateUpgradeOptionsXAML_UpgradeSuccessful = "Upgrade Successful";
        public const string EFMT_StatusForUI_FirmwateUpgradeOptionsXAML_UpgradeInProgress = "Upgrade in Progress...";

        public const string UpgradeStatus_InBootUpgrade = "Device in Boot Upgrade mode";
        public const string UpgradeStatus_InFirmwareUpgrade = "Device in firmware Upgrade mode";

        public const string UserMessageDialogTitle = "Evritor Firmware Manangement Tool";
        public const string UserMessageDialogSubTitle_FirmwareUpgrade = "Firmware Upgrade";
        public const string UserMessageDialogSubTitle_BootUpgrade = "Boot Upgrade";

        public const string UserMessage_CheckCommsConfigPassword = "Checking Comms Config Password";
        public const string UserMessage_PleaseCheckCommmsConfigPassword = "Please check Comms Configuration Password and verify there have not been too many login attemps";
        public const string UserMessage_TFTP_Firewall_Notice = "Please check your firewall settings for this application to ensure TFTP UDP ports 69 and 70 rule are open for incoming UDP connections";
        public const string UserMessage_TFTP_Reboot_Computer = "You may want to also try rebooting your PC and trying again.";
        public const string UserMessage_SwitchDeviceToOperatorModeAndPowerCycle = "Try power-cycling the device, then changing the device into operator mode";
        public const string UserMessage_DisconnectAlliToolsAndSCADA = "Ensure all instances of iTools and any other SCADA and monitoring systems are disconnected, including all those running on remote computers";
        public const string UserMessage_HTTP_Status_InvalidData = "The status information returned by the device appears corrupt.  Please power-cycle the device and try again";
        public const string UserMessage_HTTP_Status_Missing = "The device is not returning any status information.  Please power-cycle the device and try again";

        /// <summary>
        /// Inside a verbatim string each doubled quote stands for one quote character. This text is
        /// repeated word for word in UserMessage_BootUpgradeFileSelected rather than reused, so
        /// editing one leaves the other unchanged.
        /// </summary>
        public const string UserMessage_BootVSFirmwareUpgradeDescription = @"Boot Upgrade UPF files typically have the form ""V0.61.upf"" or ""V061.upf"" (major version number of 0), while standard Firmware Upgrade files have the form ""V6.01.upf"" or ""V601.upf"".";

        /// <summary>
        /// The \n escapes make blank lines between paragraphs, which the verbatim strings around it
        /// cannot express.
        /// </summary>
        public const string UserMessage_BootUpgradeFileSelected = "It appears a Boot Upgrade UPF file has been selected\n\nBoot Upgrade UPF files typically have the form \"V0.61.upf\" or \"V061.upf\" (major version number of 0), while standard Firmware Upgrade files have the form \"V6.01.upf\" or \"V601.upf\".\n\nPlease select a valid Firmware Upgrade UPF file and try again";


        public const string UserMessage_MultipleRebootsWarning = @"This operation will involve switching the devices between the Operator and Configuration Access Levels multiple times and their control behavior will be intermittent and unpredictable until the upgrades are complete.";
        public const string UserMessage_DisconnectDeviceFromProcessWarning = @"It is recommended that the devices be disconnected from any active process.  Please ensure iTools and any other connected SCADA systems are shutdown or disconnected, otherwise the upgrade may leave the devices in an unsafe and/or unbootable states.";
        public const string UserMessage_OfferSafetyWarning = "It is strongly recommended that on completion of the upgrades, you verify the resulting device configurations.\n\rFailure to follow these instructions can result in death or serious injury.";

        public  const string EFMT_ERROR_MESSAGE_CONFIG_OPTION_NOT_VALID = "**** Config Option is not valid.  Please select 'UploadNewConfig' to load clone file ****";
        public const string EFMT_ERROR_MESSAGE_CLONE_FILE_PATH_EMPTY = "**** Clone file path is Empty.  Please configure valid clone File ****";
        public const string EFMT_ERROR_MESSAGE_CLONE_FILE_PATH_INVALID = "**** Clone file does not exist.  Please configure valid clone File ****"; 
        /// <summary>
        /// Has the DNS-SD service type form: an underscore-prefixed service label, then _tcp, then
        /// a trailing dot.
        /// </summary>
        public const string EFMT_BONJOUR_SERVICES_UPGRADE = "_upgevritor._tcp.";
    }
}
