namespace dmx
{
    /// <summary>
    /// The DMX values of one group's red, green, blue and white channels.
    /// </summary>
    public class RGBW
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int W { get; set; }
    }
}
