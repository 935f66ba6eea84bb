/*
 * Option enums for bloom settings: blend mode, HDR use, lens flare style and tweak level.
 */
namespace UnityStandardAssets.ImageEffects
{
	public enum BloomScreenBlendMode
	{
		Screen,
		Add
	}
	public enum HDRBloomMode
	{
		Auto,
		On,
		Off
	}
	public enum LensflareStyle34
	{
		Ghosting,
		Anamorphic,
		Combined
	}
	public enum TweakMode34
	{
		Basic,
		Complex
	}
}
