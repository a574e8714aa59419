/*
 * A result exposes its Status; a result callback receives one typed result through onResult.
 */
namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result
    {
        global::Com.Google.Android.Gms.Common.Api.Status getStatus();
    }

    public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result
    {
        void onResult(R arg0);
    }
}
