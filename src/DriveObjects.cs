namespace EltaBex.DriveObjects
{
	/// <summary>
	/// Items of DropDownBQSelect, one for each of the drive's four biquad filters.
	/// </summary>
	public enum BiQuadsIndexEnum
	{
		BiQuad0Index = 0,
		BiQuad1Index = 1,
		BiQuad2Index = 2,
		BiQuad3Index = 3
	}

	/// <summary>
	/// Items of DropDownBQType, in the order btnBQApply_Click handles them.
	/// </summary>
	public enum BandPassEnum
	{
		BandPassOption = 0,
		NotchOption = 1,
		LeadLagOption = 2,
		GeneralFunctionOption = 3,
		RawOption = 4
	}

	/// <summary>
	/// Link types of communicationMode; IQN is the SynqNet interface.
	/// </summary>
	public enum CommunicationsModeEnum
	{
		IQN = 2
	}

	/// <summary>
	/// Sub-codes of the drive variable ExtFaults.
	/// </summary>
	public enum FaultCodeExtFaultEnum
	{
		AUX_FB_FAULT = 16
	}
}

namespace EltaBex
{
	/// <summary>
	/// Operation modes that GetModeOnline_GUI reports; any other value is a position mode.
	/// </summary>
	public enum operationModeGUI
	{
		OpModeTorqueCurrent = 0,
		OpModeVelocity = 1
	}
}
