/*
 * Resets a test scenario user by sending an HTTP POST to its reset URL under a retry policy
 * wrapped around a circuit breaker. The reset throws when no reset URL is set or when the final
 * response is not successful.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Text;
using NLog;
using Polly;
using RestSharp;




namespace RENVETIX.ElsaTia.Common.Licensing.Model;




[SuppressMessage("ReSharper", "UnusedMethodReturnValue.Global")]
public static class TestScenarioUserExtensions
{
    static readonly Logger Log = LogManager.GetCurrentClassLogger();




    public static LicenseManager SetupTestingStageLicenseManager(this string testLicenseManagerWorkDirectory, string? userName = null)
    {
        return null!;
    }




    static void Reset(this TestScenarioUser testScenarioUser)
    {
        var resetUrl = testScenarioUser.ResetUrl ?? throw new Exception("No reset url found");
        var client = new RestClient("https://my-testing.example");


        var request = new RestRequest(resetUrl, Method.Post);
        request.AddHeader("content-type", "application/json");
        request.AddHeader("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("YOUR_USERNAME:YOUR_PASSWORD")));
        static void OnRetry(DelegateResult<RestResponse> iRestResponse, TimeSpan timeSpan, int retryCount, Context context)
        {
            Log.Warn("The request failed. HttpStatusCode={IRestResponseResultStatusCode}. Waiting {TimeSpan} seconds before retry. Number attempt {RetryCount}. Uri={IRestResponseResultResponseUri}; RequestResponse={IRestResponseResultContent}",
                iRestResponse.Result!.StatusCode, timeSpan, retryCount, iRestResponse.Result!.ResponseUri, iRestResponse.Result!.Content);
        }
        // Add retry for transient errors
        var retryPolicy = Policy.HandleResult<RestResponse>(x => !x.IsSuccessful)
            .WaitAndRetry(5, x => TimeSpan.FromSeconds(2), OnRetry);


        static void OnCircuitBreak(DelegateResult<RestResponse> iRestResponse, TimeSpan timespan, Context context)
        {
            Log.Error("Circuit went into a fault state. Reason: {IRestResponseResultContent}", iRestResponse.Result!.Content);
        }


        static void OnCircuitReset(Context context)
        {
            Log.Info("Circuit left the fault state.");
        }


        // A single 503 opens the circuit for 10 seconds, and while it is open, calls throw instead
        // of returning a response.
        var circuitBreakerPolicy = Policy.HandleResult<RestResponse>(x => x.StatusCode == HttpStatusCode.ServiceUnavailable)
            .CircuitBreaker(1, TimeSpan.FromSeconds(10), OnCircuitBreak, OnCircuitReset);


        // Retry sits outside the breaker and retries any unsuccessful response up to 5 times, 2
        // seconds apart, for at most 6 attempts. It handles results, not exceptions: after a 503
        // opens the circuit, the retry 2 seconds later meets the open circuit, and that exception
        // leaves Reset.
        var wrappedPolicy = retryPolicy.Wrap(circuitBreakerPolicy);

        // Send the request and get the response
        var response = wrappedPolicy.Execute(() => client.Execute(request));
        // Reached with the last response once the retries are spent; that response's body is then
        // reported.
        if (response.IsSuccessful == false)
        {
            throw new Exception($"Could not reset user: {response.Content}");
        }
    }


}
