using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Rotates through the video networks in list order. A shown video moves the next try on to the
/// following network.
/// </summary>
public class ADC_VideoCombo : AdvertisementCompany  
{
	public List<AdvertisementVideoCompany> videoAdCompaniesList;	
	
	public int nextVideoCompanyIndex;
	public int triedCompaniesNumber;

	public override void preLoadVideo()
	{
		for( int a = 0; a < videoAdCompaniesList.Count; a++)
		{
			videoAdCompaniesList[a].preLoadVideo();
		}
	}

	public override void showVideo(bool show)
	{			
		if( videoAdCompaniesList.Count > 0 )
		{
			// Counts tries in this round. Example: with 3 networks and none ready, tries 1, 2 and
			// 3 recurse through indices 0, 1 and 2. The notification then shows and the count
			// resets, so recursion never goes deeper than the list size.
			triedCompaniesNumber++;
			
			log("Trying video company: " + videoAdCompaniesList[nextVideoCompanyIndex].GetType().ToString() + " ( Try Number: " + triedCompaniesNumber + " )");
		    
			if(show)
			{
				if( videoAdCompaniesList[nextVideoCompanyIndex].isVideoAdReceived )
			    {
					videoAdCompaniesList[nextVideoCompanyIndex].showVideo(show);
					
					// Video has been found, select next video company
					nextVideoCompanyIndex++;
					
					// Round
					if(nextVideoCompanyIndex >= videoAdCompaniesList.Count )
					{
						// Wraps to the start after the last network.
						nextVideoCompanyIndex = 0;
					}
					
					// As we are able to show a video, we reset it to try all video companies again next time
					triedCompaniesNumber = 0;
				}	
				else
				{
					// Still no available video, increase count
					nextVideoCompanyIndex++;
					
					// Round
					if(nextVideoCompanyIndex >= videoAdCompaniesList.Count )
					{
						nextVideoCompanyIndex = 0;
					}
					
					if( triedCompaniesNumber >= videoAdCompaniesList.Count )
					{ 
						triedCompaniesNumber = 0;
						log("Tried all video companies, no video found");
						videoAdCompaniesList[nextVideoCompanyIndex].notifyNoAvailableVideo();
					}
					else
					{
						log("No video found, trying next vide company...");
						showVideo(true);
					}
				}
			}
		}		
	}
}
