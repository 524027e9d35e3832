namespace Calrilio.ESP.Calculator
{
  using System.Collections.Generic;

  public static class Utils
  {
    private const int maxUnits = 10;

    /// <summary>
    /// Every pump of 1 to 10 sections made of the given section lengths, a length repeated as often as needed;
    /// one combination for each multiset of lengths.
    /// </summary>
    public static List<List<double>> unitCombinations(List<double> lengths)
    {
      List<List<double>> combinations = new List<List<double>>();
      addCombinations(lengths, 0, new List<double>(), combinations);
      return combinations;
    }

    private static void addCombinations(List<double> lengths, int from, List<double> current, List<List<double>> combinations)
    {
      if (current.Count == maxUnits)
      {
        return;
      }
      for (int i = from; i < lengths.Count; i++)
      {
        List<double> combination = new List<double>(current);
        combination.Add(lengths[i]);
        combinations.Add(combination);
        addCombinations(lengths, i, combination, combinations);
      }
    }
  }
}
