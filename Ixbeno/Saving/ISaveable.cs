/*
 * Hands an object's state out as text, takes it back, and decides whether saving happens.
 */
namespace Ixbeno.Saving;

public interface ISaveable
{
    string OnSave();
    void OnLoad(string data);
    bool OnSaveCondition();
}
