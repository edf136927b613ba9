/// <summary>
/// An MScene subclass that adds no members and inherits everything from it.
/// </summary>
public class MPopup : MScene {

};
