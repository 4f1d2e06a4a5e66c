/*
 * Wraps a Dictionary that maps long keys to int values. GetItem throws KeyNotFoundException for an
 * absent key, so check HasItem first; SetItem adds a new entry or overwrites an existing one.
 */
using System.Collections.Generic;

namespace evnerel.fusion.Utils
{
  public class IntMap
  {
    Dictionary<long,int> map;
    public IntMap()
    {
      map = new Dictionary<long, int>();
    }

    public bool HasItem(long key)
    {
      return map.ContainsKey(key);
    }

    public int GetItem(long key)
    {
      return map[key];
    }

    public void SetItem(long key, int val)
    {
      map[key] = val;
    }

  }
}
