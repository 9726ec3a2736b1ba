/*
 * Names six baud rates; declaration order, not rate, sets values: BR38400 is 0, BR9600 is 1.
 */
namespace LorvoTo
{
    public enum SerialPortBaudrate
    {
        BR38400, BR9600, BR14400, BR19200, BR57600, BR115200
    }
}
