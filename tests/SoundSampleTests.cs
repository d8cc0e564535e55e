/*
 * Tests drive the SoundSample form through its named sliders and mute boxes while checking the
 * packed volume words through NativeMethods get/set pairs. Each test writes a starting volume
 * before constructing the form, because the form reads it only when it opens. It then changes a
 * control and reads the volume back. In each 32-bit volume the low word is the left channel and
 * the high word the right.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PInvoke.Sound
{
	/// <summary>
	/// Each test opens the form as Main creates it, over the winmm stand-in's volumes, which are
	/// set and read through NativeMethods.
	/// </summary>
	public class SoundSampleTests
	{
		/// <summary>
		/// Each row is a device type, a TrackBar name and a CheckBox name; the names are looked up
		/// in form.Controls, so they must match the controls' Name values.
		/// </summary>
		public static IEnumerable<Object[]> Outputs = new[]
		{
			new Object[] { DeviceTypes.Wave, "waveVolume", "waveMute" },
			new Object[] { DeviceTypes.Aux, "auxVolume", "auxMute" },
			new Object[] { DeviceTypes.Midi, "MidiVolume", "midiMute" },
		};

		static UInt32 Read(DeviceTypes output)
		{
			UInt32 volume;
			// Any device type other than Wave or Aux falls through to the MIDI call.
			if (output == DeviceTypes.Wave)
				NativeMethods.waveOutGetVolume((IntPtr)(-1), out volume);
			else if (output == DeviceTypes.Aux)
				NativeMethods.auxGetVolume(-1, out volume);
			else
				NativeMethods.midiOutGetVolume((IntPtr)(-1), out volume);
			return volume;
		}

		static void Write(DeviceTypes output, UInt32 volume)
		{
			if (output == DeviceTypes.Wave)
				NativeMethods.waveOutSetVolume((IntPtr)(-1), volume);
			else if (output == DeviceTypes.Aux)
				NativeMethods.auxSetVolume(-1, volume);
			else
				NativeMethods.midiOutSetVolume((IntPtr)(-1), volume);
		}

		[Fact]
		public void WindowOpens()
		{
			using (SoundSample form = new SoundSample())
			{
				form.Show();
				Assert.True(form.Visible);
			}
		}

		[Fact]
		public void SlidersStartAtTheirOutputsRightChannel()
		{
			// Sliders run 0–10 from the high word: 0x8000 gives 5, 0x3333 gives 2 and 0xFFFF gives
			// 10.
			Write(DeviceTypes.Wave, 0x80000000);
			Write(DeviceTypes.Aux, 0x33333333);
			Write(DeviceTypes.Midi, 0xFFFFFFFF);
			using (SoundSample form = new SoundSample())
			{
				Assert.Equal(5, ((TrackBar)form.Controls["waveVolume"]).Value);
				Assert.Equal(2, ((TrackBar)form.Controls["auxVolume"]).Value);
				Assert.Equal(10, ((TrackBar)form.Controls["MidiVolume"]).Value);
			}
		}

		[Theory, MemberData(nameof(Outputs))]
		public void MovingASliderSetsBothChannelsAndLiftsMute(DeviceTypes output, String slider, String mute)
		{
			// Starting at full volume puts the slider at 10, so setting it to 3 is a real change
			// that raises the event.
			Write(output, 0xFFFFFFFF);
			using (SoundSample form = new SoundSample())
			{
				CheckBox muteBox = (CheckBox)form.Controls[mute];
				muteBox.Checked = true;
				((TrackBar)form.Controls[slider]).Value = 3;
				// 0x4CCB is 65535/10 = 6553 (integer division), times 3 = 19659, in both words.
				Assert.Equal(0x4CCB4CCBu, Read(output));
				Assert.False(muteBox.Checked);
			}
		}

		[Theory, MemberData(nameof(Outputs))]
		public void CheckingMuteClearsTheLowWord(DeviceTypes output, String slider, String mute)
		{
			Write(output, 0x80008000);
			using (SoundSample form = new SoundSample())
			{
				((CheckBox)form.Controls[mute]).Checked = true;
				// Only the left word is asserted; the slider keeps its value.
				Assert.Equal(0u, Read(output) & 0xFFFF);
				Assert.Equal(5, ((TrackBar)form.Controls[slider]).Value);
			}
		}

		[Theory, MemberData(nameof(Outputs))]
		public void ClearingMuteBringsTheVolumeBack(DeviceTypes output, String slider, String mute)
		{
			Write(output, 0x80008000);
			using (SoundSample form = new SoundSample())
			{
				CheckBox muteBox = (CheckBox)form.Controls[mute];
				muteBox.Checked = true;
				muteBox.Checked = false;
				// Unmuting rebuilds both words from the slider: 6553 × 5 = 32765 = 0x7FFD, not the
				// 0x8000 written at the start.
				Assert.Equal(0x7FFD7FFDu, Read(output));
				Assert.Equal(5, ((TrackBar)form.Controls[slider]).Value);
			}
		}
	}
}
