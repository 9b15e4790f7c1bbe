namespace Common.Symfonia.Classes
{
}
