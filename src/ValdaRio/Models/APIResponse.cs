/*
 * Generic JSON envelope returned by the controllers: data on success, a message on failure, and a
 * success flag that both constructors start at false.
 */
namespace ValdaRio.Models
{
    public class APIResponse<T>
    {
        public T? data { get; set; }
        public bool success { get; set; }
        public string? message { get; set; }

        public APIResponse()
        {
            data = default(T);
            success = false;
            message = "";
        }
        public APIResponse(T data)
        {
            this.data = data;
            success = false;
            message = "";
        }
    }
}
