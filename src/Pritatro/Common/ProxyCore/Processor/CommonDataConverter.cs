/*
 * Extension methods that convert between database connection methods and CCC connection types
 * using one fixed table of value pairs. Each lookup scans the rows in order and returns the
 * partner value from the first matching row.
 */
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.CommonCPS.Server;

namespace Pritatro.Common.ProxyCore.Processor
{
  using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
  public static class CommonDataConverter
  {
    /// <summary>
    /// Column 0 holds ConnectionMethod values and column 1 holds ConnectionType values. No value
    /// repeats within a column, so converting one way and back returns the starting value.
    /// </summary>
    private static int[,] ConnProgTypeMapTable = new int[7, 2]
    {
      {
        1,
        4
      },
      {
        32,
        64
      },
      {
        2,
        16
      },
      {
        8,
        256
      },
      {
        64,
        32
      },
      // WiFi and (LF) Bluetooth, as DPDeviceService pairs them.
      {
        16,
        1
      },
      {
        256,
        2
      }
    };

    /// <summary>
    /// For example, a method with value 2 matches row 2 and returns ConnectionType 16, while an
    /// unlisted value returns ConnectionType.Unknown.
    /// </summary>
    public static ConnectionType ToCCCConnectionType(
      this CommonDBConstants.ConnectionMethod programmingType)
    {
      // Length counts all cells, so halving it gives the number of rows, 7.
      for (int index = 0; index < CommonDataConverter.ConnProgTypeMapTable.Length / 2; ++index)
      {
        if (CommonDataConverter.ConnProgTypeMapTable[index, 0] == (int) programmingType)
          return (ConnectionType) CommonDataConverter.ConnProgTypeMapTable[index, 1];
      }
      return ConnectionType.Unknown;
    }

    public static CommonDBConstants.ConnectionMethod ToProgrammingType(
      this ConnectionType connectionType)
    {
      for (int index = 0; index < CommonDataConverter.ConnProgTypeMapTable.Length / 2; ++index)
      {
        if (CommonDataConverter.ConnProgTypeMapTable[index, 1] == (int) connectionType)
          return (CommonDBConstants.ConnectionMethod) CommonDataConverter.ConnProgTypeMapTable[index, 0];
      }
      // An unlisted connection type falls back to Wired rather than to an unknown value.
      return CommonDBConstants.ConnectionMethod.Wired;
    }
  }
}
