/// <summary>
/// Holds the selected pet's id, which is 2101 in a new instance.
/// </summary>
public class PetDataHandle
{
    public int curPetId = 2101;
}
