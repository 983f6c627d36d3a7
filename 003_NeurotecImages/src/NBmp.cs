namespace Neurotec.Images
{
	/// <summary>
	/// Recording order of bitmap data
	/// </summary>
	internal enum BmpRecording : int
	{
		/// <summary>
		/// Top-down recording
		/// </summary>
		TopDown = 0,

		/// <summary>
		/// Bottom-up recording
		/// </summary>
		BottomUp = 1,
	}

	/// <summary>
	/// Bitmap save mode
	/// </summary>
	internal enum BmpSaveMode : int
	{
		/// <summary>
		/// Indexed 1 bits per pixel mode
		/// </summary>
		Indexed1bpp = 1,

		/// <summary>
		/// Indexed 4 bits per pixel mode
		/// </summary>
		Indexed4bpp,

		/// <summary>
		/// Indexed 8 bits per pixel mode
		/// </summary>
		Indexed8bpp,

		/// <summary>
		/// Indexed with alpha 1 bits per pixel mode
		/// </summary>
		IndexedA1bpp,

		/// <summary>
		/// Indexed with alpha 4 bits per pixel mode
		/// </summary>
		IndexedA4bpp,

		/// <summary>
		/// Indexed with alpha 8 bits per pixel mode
		/// </summary>
		IndexedA8bpp,

		/// <summary>
		/// RGB 16 bits per pixel mode
		/// </summary>
		Rgb16bpp,

		/// <summary>
		/// RGB 15 bits per pixel mode
		/// </summary>
		Rgb16bpp555,

		/// <summary>
		/// RGB 16 bits per pixel mode
		/// </summary>
		Rgb16bpp565,

		/// <summary>
		/// ARGB 16 bits per pixel mode
		/// </summary>
		Argb16bpp1555,

		/// <summary>
		/// RGB 24 bits per pixel mode
		/// </summary>
		Rgb24bpp,

		/// <summary>
		/// RGB 32 bits per pixel
		/// </summary>
		Rgb32bpp,

		/// <summary>
		/// RGB 32 bits per pixel
		/// </summary>
		Rgb32bpp888,

		/// <summary>
		/// ARGB 32 bits per pixel mode
		/// </summary>
		Argb32bpp8888,

		/// <summary>
		/// ARGB 32 bits per pixel mode with premultiplied alpha
		/// </summary>
		PArgb32bpp8888,
	}
}
