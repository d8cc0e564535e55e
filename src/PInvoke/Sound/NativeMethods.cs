/*
 * P/Invoke bindings to winmm.dll read and set wave-out, auxiliary and MIDI-out volume; callers
 * pack or unpack the UInt32 volume and compare each Int32 result with the codes here.
 */
using System;
using System.Runtime.InteropServices;

namespace PInvoke.Sound {
    public class NativeMethods {
        /// <summary>
        /// Range of one channel; the packed volume holds left in the low word and right in the high
        /// word, so both at maximum is 0xFFFFFFFF.
        /// </summary>
        public const Int32 MIN_VOLUME = 0x0000;
        public const Int32 MAX_VOLUME = 0xFFFF;

        /// <summary>
        /// Zero means the call succeeded.
        /// </summary>
        public const Int32 MMSYSERR_NOERROR = 0;
        public const Int32 MMSYSERR_BADDEVICEID = 2;
        public const Int32 MMSYSERR_INVALHANDLE = 5;
        public const Int32 MMSYSERR_NODRIVER = 6;
        public const Int32 MMSYSERR_NOMEM = 7;
        public const Int32 MMSYSERR_NOTSUPPORTED = 8;
        public const Int32 MMSYSERR_INVALPARAM = 11;

        [DllImport("winmm.dll")]
        public static extern Int32
        waveOutGetVolume(IntPtr hwo, out UInt32 dwVolume);

        [DllImport("winmm.dll")]
        public static extern Int32
        waveOutSetVolume(IntPtr hwo, UInt32 dwVolume);

        /// <summary>
        /// Auxiliary devices are addressed by index rather than by an open handle.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern Int32
        auxGetVolume(Int32 uDeviceID, out UInt32 dwVolume);

        [DllImport("winmm.dll")]
        public static extern Int32
        auxSetVolume(Int32 uDeviceID, UInt32 dwVolume);

        [DllImport("winmm.dll")]
        public static extern Int32
        midiOutGetVolume(IntPtr hmo, out UInt32 dwVolume);

        [DllImport("winmm.dll")]
        public static extern Int32
        midiOutSetVolume(IntPtr hmo, UInt32 dwVolume);
    }
}
