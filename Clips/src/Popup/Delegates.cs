/*
 * Declares a parameterless callback raised when activation succeeds.
 */
namespace Clip.Popup
{
  public delegate void OnActivationSuccessEvent();
}
