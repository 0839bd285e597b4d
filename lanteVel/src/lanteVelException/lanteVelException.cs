/*
 * Defines the exceptions ProgramSetDlg throws when a PID list is empty or a parsed PID overflows
 * ushort; each only passes a fixed message to the base constructor.
 */
using System;

namespace lanteVel.lanteVelException {
	/// <summary>
	/// Thrown by the PcrPid getter in place of OverflowException.
	/// </summary>
	public class PCRPIDOverrideException : Exception {
		public PCRPIDOverrideException()
			: base("PCRPIDOverrideException: Pcr Pid is out of gauge! Range(0~65536)")
		{
		}
	}

	public class VPIDNullException : Exception {
		public VPIDNullException()
			: base("VPIDNullException: Video Pid is null")
		{
		}
	}

	public class VPIDOverrideException : Exception {
		public VPIDOverrideException()
			: base("VPIDOverrideException: Video Pid is out of gauge! Range(0~65536)")
		{
		}
	}

	public class APIDNullException : Exception {
		public APIDNullException()
			: base("APIDNullException: Audio Pid is null")
		{
		}
	}

	public class APIDOverrideException : Exception {
		public APIDOverrideException()
			: base("APIDOverrideException: Audio Pid is out of gauge! Range(0~65536)")
		{
		}
	}
}
