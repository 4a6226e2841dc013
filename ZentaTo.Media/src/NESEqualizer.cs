namespace ZentaTo.Media
{
	/// <summary>
	/// audio equalizer of the media player.
	/// 
	/// </summary>
	public class NESEqualizer
	{
		/// <summary>
		/// Owned native equalizer; every property reads or writes it directly, so no value is
		/// cached on this side.
		/// </summary>
		private DalsaRel.Equalizer mImpl;

		public NESEqualizer()
		{
			mImpl = new DalsaRel.Equalizer();
		}

		/// <summary>
		/// Determines whether enabled of the equalizer
		/// </summary>
		public bool Enabled
		{
			get { return mImpl.isEnabled(); }
			set { mImpl.setEnabled(value); }
		}

		/// <summary>
		/// Gets the number of bands in the equalizer
		/// </summary>
		public int BandCount
		{
			get { return mImpl.getBandCount(); }
		}

		/// <summary>
		///The precise preamplification level in dB between [-20.0f, 20.0f]
		/// </summary>
		public float PreAmp
		{
			get { return mImpl.getPreAmp(); }
			set { mImpl.setPreAmp(value); }
		}

		/// <summary>
		/// The Balance of Equalizer, between -100.0 and 100.0, default is 0.0.
		/// </summary>
		public float Balance
		{
			get { return mImpl.getBalance(); }
			set { mImpl.setBalance(value); }
		}

		/// <summary>
		/// Get the central frequency of the band of the equalizer
		/// </summary>
		/// <param name="bandIndex">The Nth band of the Equalizer, min is 0</param>
		/// <returns>The band frequency(Hz)</returns>
		public float GetBandFrequency(int bandIndex)
		{
			return mImpl.getBandFrequency(bandIndex);
		}

		/// <summary>
		/// Set the amplification level of the Nth band of the equalizer
		/// </summary>
		/// <param name="amp">The amplification level between -20.0f and 20.0f</param>
		/// <param name="bandIndex">The Nth band of Equalizer,index start with 0</param>
		public void SetAmpAtIndex(float amp, int bandIndex)
		{
			mImpl.setAmpAtIndex(amp, bandIndex);
		}

		/// <summary>
		/// Get the amplification level of the Nth band of the equalizer
		/// </summary>
		/// <param name="bandIndex">The Nth band of Equalizer,index start with 0</param>
		/// <returns>The amplification level in dB between -20.0f and 20.0f</returns>
		public float GetAmpAtIndex(int bandIndex)
		{
			return mImpl.getAmpAtIndex(bandIndex);
		}

		/// <summary>
		/// Returns the same instance, not a copy, so later changes made through this wrapper still
		/// reach whoever holds it.
		/// </summary>
		internal DalsaRel.Equalizer GetNativeEqualizer()
		{
			return mImpl;
		}
	}
}
