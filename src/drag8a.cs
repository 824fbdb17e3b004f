/// <summary>
/// Drags exactly as drag4 does, with nothing added, under its own type name.
/// </summary>
public class drag8a : drag4 {
}
