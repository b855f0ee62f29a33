namespace dmx
{
    //rw or read only
	public enum Rw
	{
		Read,
		Write
	}

    //16bit or 8bit
	public enum BitMode
	{
		Bit16,
		Bit8
	}

    //three types
	public enum GroupType
	{
		gamma,
		linear,
		log
	}

    /// <summary>
    /// Has the same members as Rw.
    /// </summary>
    public enum ReadOrWriteEnum
    {
        Read,
        Write
    }
}
