/*
 * Lists the lifecycle actions of a messaging system. The members take implicit values 0 to 5 in
 * declaration order, so reordering them changes the serialized numbers.
 */
namespace Ox.Sys.MessagingSystems {
  using System;

  /// <summary>
  /// Represents an action defined for the type IOxMessagingSystem that occurs during the lifecycle of the messaging system object.
  /// </summary>
  [global::System.Serializable]
  public enum OxMessagingSystemAction {
    NewClient,
    BuildIdentityClient,
    ClientAdd,
    ClientRemove,
    Start,
    Stop
  }//end enum OxMessagingSystemAction

}//end namespace Ox.Sys.MessagingSystems
