/*
 * Shows one vertical slider and one mute box for each of the wave, aux and MIDI outputs, each pair
 * driving its own SoundDevice. Slider positions in the trackbar's default range of 0 to 10 map to
 * volume in steps of 0x1999, and moving a slider also clears its mute box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PInvoke.Sound
{
	public class SoundSample : Form
	{
		SoundDevice wave;
		SoundDevice aux;
		SoundDevice midi;

		private System.ComponentModel.IContainer components;
		private TrackBar waveVolume;
		private Label label1;
		private TrackBar auxVolume;
		private TrackBar MidiVolume;
		private CheckBox waveMute;
		private CheckBox auxMute;
		private CheckBox midiMute;
		private Label label2;
		private Label label3;

		public SoundSample()
		{

			InitializeComponent();

			wave = new SoundDevice(DeviceTypes.Wave);
			aux = new SoundDevice(DeviceTypes.Aux);
			midi = new SoundDevice(DeviceTypes.Midi);

			// Divides the current level into slider steps, e.g. 0x8000 / 0x1999 = 5; a changed
			// slider value raises ValueChanged, which writes the level back rounded down to 5 *
			// 0x1999 = 0x7FFD.
			waveVolume.Value = wave.Volume/0x1999;
			auxVolume.Value = aux.Volume/0x1999;
			MidiVolume.Value = midi.Volume/0x1999;
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new SoundSample());
		}

		private void waveMute_CheckedChanged(object sender, EventArgs e)
		{
			if (waveMute.Checked)
				wave.Mute();
			else
				wave.UnMute();
		}

		private void auxMute_CheckedChanged(object sender, EventArgs e)
		{
			if (auxMute.Checked)
				aux.Mute();
			else
				aux.UnMute();
		}

		private void midiMute_CheckedChanged(object sender, EventArgs e)
		{
			if (midiMute.Checked)
				midi.Mute();
			else
				midi.UnMute();
		}

		private void waveVolume_ValueChanged(object sender, EventArgs e)
		{
			// At the top step 0x1999 * 10 = 0xFFFA, which still fits in 16 bits.
			wave.Volume = (UInt16)(0x1999 * waveVolume.Value);
			// Clearing the box raises CheckedChanged, which calls UnMute; the new volume already
			// filled both halves, so that call leaves it as set.
			if (waveMute.Checked)
				waveMute.Checked = false;
		}

		private void auxVolume_ValueChanged(object sender, EventArgs e)
		{
			aux.Volume = (UInt16)(0x1999 * auxVolume.Value);
			if (auxMute.Checked)
				auxMute.Checked = false;
		}

		private void MidiVolume_ValueChanged(object sender, EventArgs e)
		{
			midi.Volume = (UInt16)(0x1999 * MidiVolume.Value);
			if (midiMute.Checked)
				midiMute.Checked = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.waveVolume = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.auxVolume = new System.Windows.Forms.TrackBar();
			this.MidiVolume = new System.Windows.Forms.TrackBar();
			this.waveMute = new System.Windows.Forms.CheckBox();
			this.auxMute = new System.Windows.Forms.CheckBox();
			this.midiMute = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.waveVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.auxVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MidiVolume)).BeginInit();
			this.SuspendLayout();
			// 
			// waveVolume
			// 
			this.waveVolume.Location = new System.Drawing.Point(39, 47);
			this.waveVolume.Name = "waveVolume";
			this.waveVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.waveVolume.Size = new System.Drawing.Size(45, 148);
			this.waveVolume.TabIndex = 2;
			this.waveVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.waveVolume.ValueChanged += new System.EventHandler(this.waveVolume_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(37, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Wave";
			// 
			// auxVolume
			// 
			this.auxVolume.Location = new System.Drawing.Point(149, 47);
			this.auxVolume.Name = "auxVolume";
			this.auxVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.auxVolume.Size = new System.Drawing.Size(45, 148);
			this.auxVolume.TabIndex = 4;
			this.auxVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.auxVolume.ValueChanged += new System.EventHandler(this.auxVolume_ValueChanged);
			// 
			// MidiVolume
			// 
			this.MidiVolume.Location = new System.Drawing.Point(259, 47);
			this.MidiVolume.Name = "MidiVolume";
			this.MidiVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.MidiVolume.Size = new System.Drawing.Size(45, 148);
			this.MidiVolume.TabIndex = 5;
			this.MidiVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.MidiVolume.ValueChanged += new System.EventHandler(this.MidiVolume_ValueChanged);
			// 
			// waveMute
			// 
			this.waveMute.AutoSize = true;
			this.waveMute.Location = new System.Drawing.Point(39, 214);
			this.waveMute.Name = "waveMute";
			this.waveMute.Size = new System.Drawing.Size(46, 17);
			this.waveMute.TabIndex = 6;
			this.waveMute.Text = "Mute";
			this.waveMute.CheckedChanged += new System.EventHandler(this.waveMute_CheckedChanged);
			// 
			// auxMute
			// 
			this.auxMute.AutoSize = true;
			this.auxMute.Location = new System.Drawing.Point(152, 214);
			this.auxMute.Name = "auxMute";
			this.auxMute.Size = new System.Drawing.Size(46, 17);
			this.auxMute.TabIndex = 7;
			this.auxMute.Text = "Mute";
			this.auxMute.CheckedChanged += new System.EventHandler(this.auxMute_CheckedChanged);
			// 
			// midiMute
			// 
			this.midiMute.AutoSize = true;
			this.midiMute.Location = new System.Drawing.Point(259, 214);
			this.midiMute.Name = "midiMute";
			this.midiMute.Size = new System.Drawing.Size(46, 17);
			this.midiMute.TabIndex = 8;
			this.midiMute.Text = "Mute";
			this.midiMute.CheckedChanged += new System.EventHandler(this.midiMute_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(147, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 20);
			this.label2.TabIndex = 9;
			this.label2.Text = "Aux";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(257, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 20);
			this.label3.TabIndex = 10;
			this.label3.Text = "Midi";
			// 
			// SoundSample
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(343, 245);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.midiMute);
			this.Controls.Add(this.auxMute);
			this.Controls.Add(this.waveMute);
			this.Controls.Add(this.MidiVolume);
			this.Controls.Add(this.auxVolume);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.waveVolume);
			this.Name = "SoundSample";
			this.Text = "SoundSample";
			((System.ComponentModel.ISupportInitialize)(this.waveVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.auxVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MidiVolume)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
