/// <summary>
/// The log that an export job writes its steps to.
/// </summary>
public class MessageLog
{
}
