/// <summary>
/// Parameterless callback type, declared outside any namespace, unlike RefreshDelegate.
/// </summary>
public delegate void UpdateDelegate();

namespace TrainBill
{
    public delegate void RefreshDelegate();
}
