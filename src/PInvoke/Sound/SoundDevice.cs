/*
 * Gets and sets the volume of a wave, aux or MIDI output through native calls, holding the
 * device's 32-bit value as two 16-bit halves. Volume fills both halves and reports the high one;
 * Mute zeroes the low half and UnMute copies the high half back into it.
 */
using System;
using System.Runtime.InteropServices;

namespace PInvoke.Sound
{
	public enum DeviceTypes{Wave, Aux, Midi}

	class SoundDevice
	{
		const UInt16 MUTE = 0x0000;
		const UInt16 RIGHT_CHANNEL = 0x0000;
		const UInt16 LEFT_CHANNEL = 0xFFFF;
		/// <summary>
		/// Last value read from the device; the high half is the level Volume reports.
		/// </summary>
		private UInt32 packedVolume;

		#region DllImports

		[DllImport("winmm.dll")]
		private static extern UInt32 waveOutGetVolume(Int32 uDeviceID, ref UInt32 pdwVolume);

		[DllImport("winmm.dll")]
		private static extern UInt32 waveOutSetVolume(Int32 wDeviceID, UInt32 dwVolume);

		[DllImport("winmm.dll")]
		private static extern UInt32 auxGetVolume(Int32 uDeviceID, ref UInt32 pdwVolume);

		[DllImport("winmm.dll")]
		private static extern UInt32 auxSetVolume(Int32 wDeviceID, UInt32 dwVolume);

		[DllImport("winmm.dll")]
		private static extern UInt32 midiOutGetVolume(Int32 uDeviceID, ref UInt32 pdwVolume);

		[DllImport("winmm.dll")]
		private static extern UInt32 midiOutSetVolume(Int32 wDeviceID, UInt32 dwVolume);

		#endregion
		DeviceTypes deviceType;

		public SoundDevice(DeviceTypes deviceType)
		{
			this.deviceType = deviceType;
		}

		public UInt16 Volume
		{
			get
			{
				GetVolume();
				return (UInt16)(packedVolume >> 16);
			}
			set
			{
				packedVolume = value;
				// Fills both halves, e.g. 0x1999 becomes 0x19991999.
				packedVolume = (packedVolume << 16) + value;
				SetVolume();
			}
		}

		public void Mute()
		{
			GetVolume();
			// Leaves an already zero low half alone, else clears only the low half, so 0x19991999
			// becomes 0x19990000 and the high half keeps the level.
			this.packedVolume = ((UInt16)this.packedVolume) == MUTE ?
				this.packedVolume : this.packedVolume &= ~(UInt32)LEFT_CHANNEL;
			SetVolume();
		}

		public void UnMute()
		{
			GetVolume();
			// Acts only on a zero low half, ORing in the high half that the Volume getter returns,
			// so 0x19990000 becomes 0x19991999.
			this.packedVolume = ((UInt16)this.packedVolume) != MUTE ?
				this.packedVolume : this.packedVolume |= Volume;
			SetVolume();
		}

		#region volumeMethods

		private void GetVolume()
		{
			if (deviceType == DeviceTypes.Aux)
				NativeMethods.auxGetVolume(-1, out packedVolume);
			if (deviceType == DeviceTypes.Wave)
				NativeMethods.waveOutGetVolume((IntPtr)(-1), out packedVolume);
			if (deviceType == DeviceTypes.Midi)
				NativeMethods.midiOutGetVolume((IntPtr)(-1), out packedVolume);
		}

		/// <summary>
		/// Reading back afterwards keeps packedVolume in step with what the device actually
		/// accepted.
		/// </summary>
		private void SetVolume()
		{
			if (deviceType == DeviceTypes.Aux)
				NativeMethods.auxSetVolume(-1, packedVolume);
			if (deviceType == DeviceTypes.Wave)
				NativeMethods.waveOutSetVolume((IntPtr)(-1), packedVolume);
			if (deviceType == DeviceTypes.Midi)
				NativeMethods.midiOutSetVolume((IntPtr)(-1), packedVolume);

			GetVolume();
		}

		#endregion

	}
}
