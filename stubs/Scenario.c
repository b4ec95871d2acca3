/* Stand-in for the native Scenario library, which reads text from windows on the screen:
   this one reads the scenario file, a line "NAME TYPE", then one "name=text" a line. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
	char *pName, *pType;
	int nCount;
	char **paTexts;
} ScenarioResults;

int ScenarioFree(ScenarioResults *results)
{
	for (int i = 0; i < 2 * results->nCount; i++)
		free(results->paTexts[i]);
	free(results->paTexts);
	free(results->pName);
	free(results->pType);
	return 0;
}

int ScenarioExec(ScenarioResults *results, const char *scenPath)
{
	char line[4096], name[4096], text[4096];
	FILE *file = fopen(scenPath, "r");

	memset(results, 0, sizeof *results);
	if (!file)
		return -2001;
	if (!fgets(line, sizeof line, file) || sscanf(line, "%s %s", name, text) != 2)
	{
		fclose(file);
		return -2002;
	}
	results->pName = strdup(name);
	results->pType = strdup(text);
	while (fgets(line, sizeof line, file))
		if (sscanf(line, "%[^=]=%[^\r\n]", name, text) == 2)
		{
			results->paTexts = realloc(results->paTexts, (results->nCount + 1) * 2 * sizeof(char *));
			results->paTexts[2 * results->nCount] = strdup(name);
			results->paTexts[2 * results->nCount++ + 1] = strdup(text);
		}
	fclose(file);
	return 0;
}
