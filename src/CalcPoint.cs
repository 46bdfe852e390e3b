namespace ZaldeNor._01
{
    /// <summary>
    /// One point of the depth profile; a null gradient means no point lies above it.
    /// </summary>
    public class CalcPoint
    {
        public double Pressure { get; set; }          // Па
        public double Temperature { get; set; }       // °C
        public double Depth { get; set; }             // м на забое

        // Nullable, т.к. первая точка (нижняя) не имеет градиента наверху
        public double? PressureGradient { get; set; }  // Па/м
        public double? TemperatureGradient { get; set; }  // °C/м
    }
}
