namespace Ox.Sys.MessagingSystems {
  using System;

  /// <summary>
  /// Defines a delegate method to handle the events
  /// of message management on IOxMessagingSystem object.
  /// </summary>
  /// <param name="sender">object that raising the event.</param>
  /// <param name="args">
  /// Represents informations about state of  IOxMessagingSystem
  /// that raising the event.
  /// </param>
  public delegate void MessagingSystemHandler(Object sender, IMessagingSystemArgs args);

} //end namespace Ox.Sys.MessagingSystems
