/*
 * Home of the namespace PelreNor.FormIntegrated.extensions, which ContentBlock imports; it holds
 * no types yet.
 */
namespace PelreNor.FormIntegrated.extensions
{
}
