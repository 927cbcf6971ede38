namespace TMPro
{
	public enum TextOverflowModes
	{
        Overflow = 0,
        Ellipsis = 1,
		Masking = 2,
        Truncate = 3,
        ScrollRect = 4,
        Page = 5
    }

    public enum TextureMappingOptions
    {
        Character = 0,
        Line = 1,
        Paragraph = 2,
        MatchAspect = 3
    }


    public enum MaskingTypes
    {
        MaskOff = 0,
        MaskHard = 1,
        MaskSoft = 2
    }

    public enum MaskingOffsetMode
    {
        Percentage = 0,
        Pixel = 1
    }


    public enum Compute_DistanceTransform_EventTypes
    {
        Processing = 0,
        Completed = 1
    }


    public enum TMP_CharacterType
    {
        Character = 0,
        Sprite = 1
    }

#if UNITY_5_2_0 || UNITY_5_2 || UNITY_5_3_OR_NEWER
#else
    public enum TextRenderFlags
    {
	    Render = 0,
	    DontRender = 1,
	    GetPreferredSizes = 2
    }
#endif

}
