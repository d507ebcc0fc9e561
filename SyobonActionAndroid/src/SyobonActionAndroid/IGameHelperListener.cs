namespace BaseGameUtils
{
    /// <summary>
    ///     Interface for listening to the results of actions with the Google Play games
    ///     service. This interface allows the object listening to the events (typically
    ///     an Activity) to get notified about the results of sign-in and related operations.
    /// </summary>
    public interface IGameHelperListener
    {
        /// <summary>
        ///     Called when sign-in fails. As a result, a "Sign-In" button can be
        ///     shown to the user; when that button is clicked, the sign-in flow
        ///     can be started.
        /// </summary>
        void OnSignInFailed();

        /// <summary>
        ///     Called when sign-in succeeds.
        /// </summary>
        void OnSignInSucceeded();
    }
}
