namespace Oblano {

/// <summary>
/// Marks the emitters, which drive an array.
/// </summary>
public interface IEmitter {
}

}
