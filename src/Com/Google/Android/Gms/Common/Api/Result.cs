namespace Com.Google.Android.Gms.Common.Api
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.common.api']/interface[@name='Result']"
    public interface Result
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.common.api']/interface[@name='Result']/method[@name='getStatus' and count(parameter)=0]"
        Com.Google.Android.Gms.Common.Api.Status getStatus();
    }
}
