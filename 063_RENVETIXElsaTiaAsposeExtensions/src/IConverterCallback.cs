#nullable enable
namespace RENVETIX.ElsaTia.AsposeExtensions;

// Interface for the callback
public interface IConverterCallback
{
	// Import only!
	// This function is called when Exceptions appear while opening the document

	void Exception(Exceptions converterException); // Handling of exceptions
	/// <summary>
	/// Info carries context such as the affected file path.
	/// </summary>
	void Exception(Exceptions converterException, string Info);// Handling of exceptions with description of the file etc	
       
	void SetMaxProgress(int max);// Set the maximum of the progress-bar
       
	/// <summary>
	/// done is an increment added to the progress value, not an absolute value.
	/// </summary>
	void Done(int done);// Change value of the progress-bar by done

	void URL(string urlstring);
	/// <summary>
	/// The shown callers send 0 for success and 1 for failure.
	/// </summary>
	void Status(int status);
	void Output(string message);// Output some text
	void Warning(string warning);
       
	void Image(string image);// Specify Images in image tag
}
