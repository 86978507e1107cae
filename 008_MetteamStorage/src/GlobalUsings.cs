// The service's entity classes (MetConnectService) are the entities of the Metteam.Client data
// service context; the files of this part use them under their own names.
global using MetConnectService;
global using PointReadingImageUrl = MetConnectService.PointReadingImageUrls;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Metcal.Tests")]
