/*
 * Top-level wrapper whose single property matches the root key of the service reply, so one
 * Deserialize call maps the whole reply.
 */
namespace JaltaNor
{
    public class UserResponse
    {
        private ValidateUserCredentialsResponse _ValidateUserCredentialsResponse;

        public ValidateUserCredentialsResponse ValidateUserCredentialsResponse
        {
            get { return this._ValidateUserCredentialsResponse; }
            set { this._ValidateUserCredentialsResponse = value; }
        }
    }
}
