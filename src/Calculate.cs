namespace Calrilio.ESP.Calculator
{
  using System;

  /// <summary>
  /// Affinity laws: capacity grows with the speed, head with its square.
  /// </summary>
  public static class Calculate
  {
    /// <returns>head of the stages in metres at rpm, the stage head being measured at frequency (rpm)</returns>
    public static decimal Head(int stages, double stageHead, double frequency, decimal rpm, decimal density)
    {
      return (decimal) (stages * stageHead * Math.Pow((double) rpm / frequency, 2));
    }

    public static double Q(double q, decimal frequency, decimal rpm)
    {
      return q * (double) rpm / (double) frequency;
    }
  }
}
